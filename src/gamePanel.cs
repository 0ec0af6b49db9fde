using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game panel that holds the playing level and its hint and pass buttons.
/// </summary>
public class gamePanel : MonoBehaviour
{
    public Button btnPromptOver;
    public Button btnPromptCost;
    public Button btnPassLevel;
}
