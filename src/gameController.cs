using UnityEngine;

/// <summary>
/// State of the level being played, shared by the level scripts, and the stored unlock progress.
/// </summary>
public class gameController : MonoBehaviour
{
    public static gameController instance;
    public static GameMode currentMode;

    public AudioSource audClick;
    public int level;
    public GameObject levelPre;

    public bool isWin;
    public bool isFail;
    public bool isCatch;

    private void Awake()
    {
        instance = this;
        // The first level is always open.
        if (PlayerPrefs.GetInt(memoryMessage.LEVEL + "0") == 0)
        {
            PlayerPrefs.SetInt(memoryMessage.LEVEL + "0", 1);
        }
    }

    void Update()
    {
        // A win unlocks the next level, stored once.
        if (isWin && PlayerPrefs.GetInt(memoryMessage.LEVEL + (level + 1).ToString()) != 1)
        {
            PlayerPrefs.SetInt(memoryMessage.LEVEL + (level + 1).ToString(), 1);
        }
    }

    /// <summary>
    /// Shows an ad that unlocks the chosen level once watched; with no ad ready, the no-ad notice opens.
    /// </summary>
    public void PlayAdv()
    {
        closeLevelPanel panel = UIController.instance.choseLevelPanel.GetComponent<closeLevelPanel>();
        if (!Ads.IsReady())
        {
            panel.NoAdvObj.SetActive(true);
        }
        else
        {
            Ads.Show(() =>
            {
                PlayerPrefs.SetInt(memoryMessage.LEVEL + level.ToString(), 1);
                panel.samplePlay.SetActive(false);
            });
        }
    }
}
