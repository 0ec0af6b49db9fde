/// <summary>
/// Keys of stored values: LEVEL plus a level's index holds 1 once that level is unlocked.
/// </summary>
public class memoryMessage
{
    public const string LEVEL = "level";
}
