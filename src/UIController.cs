using UnityEngine;

/// <summary>
/// Holds the panels so that any script can show or hide them.
/// </summary>
public class UIController : MonoBehaviour
{
    public static UIController instance;

    public GameObject choseLevelPanel;
    public GameObject menuPanel;
    public GameObject GamePanel;
    public GameObject level;//关卡预制体的父级
    public gamePanel gm;

    private void Awake()
    {
        instance = this;
    }
}
