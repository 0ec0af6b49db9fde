/// <summary>
/// Modes of play, held in gameController.currentMode; game is the only one.
/// </summary>
public enum GameMode
{
    game
}
