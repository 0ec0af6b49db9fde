/*
 * Level-select screen. Seven pages of level buttons slide sideways, moved by 200-pixel swipes or
 * by the arrow buttons. Picking a level opens it if its saved unlock flag is 1; otherwise it shows
 * a panel that offers an ad. index (0 to 6) is the page being shown, and while the panel is active
 * Update eases page toward pagePos[index] every frame. isClick links a mouse press to its release,
 * and every button handler except NoAdvCloseClick clears it. Closing the panel, or pressing Escape
 * on Android, returns to the menu.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class closeLevelPanel : BasePanel
{
    public Button btnClose;
    public Button[] btnLevel;

    public Button btnRight;
    public Button btnLeft;

    public GameObject samplePlay;
    public Button btnAdv;
    public Button btnSampleClose;
    

    public Text[] txtLevelName;

    public int index;
    public GameObject page;
    Vector3 mousePos;
    Vector3[] pagePos;

    bool isClick;
    /// <summary>
    /// Filled in Start, so that b[i] == i for every level button.
    /// </summary>
    public List<int> b;

    public Button btnNoAdvClose;
    public GameObject NoAdvObj;
    private void Awake()
    {
        b = new List<int>();
        isClick = false;

        // Target positions for the seven pages. Both swipes and arrow buttons keep index within 0
        // to 6, so it is always a valid entry here.
        pagePos = new Vector3[7];
        mousePos = Vector3.zero;
        for (int i = 0; i < 7; i++)
        {


            // Page i sits i page-widths left of the start, where a page-width is 750/960 of the
            // screen width. On a 1920-pixel screen that is 1500 pixels, so pagePos[3] is 4500
            // pixels left of where page began.
            pagePos[i] = page.transform.position - i * (Screen.width * 750f / 960f) * Vector3.right;
        }

        index = 0;

        btnClose.onClick.AddListener(CloseClick);

        btnSampleClose.onClick.AddListener(SampleCloseClick);
        btnLeft.onClick.AddListener(LeftClick);
        btnRight.onClick.AddListener(RightClick);
        btnAdv.onClick.AddListener(AdvClick);

        btnNoAdvClose.onClick.AddListener(NoAdvCloseClick);
    }

    void Start()
    {
        for (int i = 0; i < btnLevel.Length; i++)
        {
            b.Add(i);


            // The label uses the one-based level number, so button 0 shows 1.
            txtLevelName[i].text = "关卡" + (i + 1).ToString();
            // A stored 1 means unlocked. A key that was never saved reads as 0, so that level
            // shows its sprite from levelPic/close.
            if (PlayerPrefs.GetInt(memoryMessage.LEVEL + i.ToString()) == 1)
            {
                btnLevel[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("levelPic/open/" + (i + 1).ToString());
            }
            else
            {
                btnLevel[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("levelPic/close/" + (i + 1).ToString());
            }
            // Copying into a local gives each closure its own value. Capturing the loop variable i
            // directly would leave every button with the loop's final value.
            int levelIndex = b[i];
            btnLevel[i].onClick.AddListener(() => { LevelClick(levelIndex); });
        }

    }

    // Update is called once per frame
    void Update()
    {
        // All input is ignored while the level-select panel is hidden. Back is polled every frame
        // so Android Escape can be caught.
        if (UIController.instance.choseLevelPanel.activeSelf)
        {
            Back();
            if (Input.GetMouseButtonDown(0))
            {
                isClick = true;
                mousePos = Input.mousePosition;
            }
            if (Input.GetMouseButtonUp(0))
            {

                //向右移动
                if (isClick)
                {
                    isClick = false;
                    // A release at least 200 pixels right of the press goes back one page; 200 or
                    // more to the left goes forward one page. Shorter drags only end the gesture.
                    // Example: press at x=500, release at x=760 moves from page 2 to page 1.
                    if (Input.mousePosition.x - mousePos.x >= 200)
                    {
                        if (index > 0)
                        {
                            index--;

                        }

                    }
                    else if (mousePos.x - Input.mousePosition.x >= 200)
                    {
                        if (index < 6)
                        {
                            index++;

                        }
                    }
                }

            }
            // Each frame covers a fraction of the remaining distance, about 3 × deltaTime (5% at
            // 60 fps). The page therefore eases in rather than jumping.
            page.transform.position = Vector3.Lerp(page.transform.position, pagePos[index], Time.deltaTime * 3);
        }

    }

    void LeftClick()
    {
        gameController.instance.audClick.Play();
        isClick = false;
        if (index > 0)
        {
            // Subtracting Vector3.left shifts the page one page-width to the right at once, the
            // same step as between pagePos entries. The Lerp in Update then carries on toward the
            // new target.
            page.transform.position -= Vector3.left * (750f * Screen.width / 960f);
            index--;
        }
    }

    void NoAdvCloseClick()
    {
        NoAdvObj.SetActive(false);
    }

    void RightClick()
    {
        gameController.instance.audClick.Play();
        isClick = false;
        if (index < 6)
        {
            // Adding Vector3.left shifts the page one page-width left at once, toward
            // pagePos[index + 1].
            page.transform.position += Vector3.left * (750f * Screen.width / 960f);
            index++;
        }
    }

    void LevelClick(int i)
    {
        gameController.instance.audClick.Play();
        isClick = false;

        UIController.instance.gm.btnPromptOver.gameObject.SetActive(false);
        UIController.instance.gm.btnPromptCost.gameObject.SetActive(true);

        // The level is recorded before the lock check, so it is set even when only the sample
        // panel opens.
        gameController.instance.level = i;
        if (PlayerPrefs.GetInt(memoryMessage.LEVEL + i.ToString()) != 1)
        {
            samplePlay.SetActive(true);
        }
        else
        {
            UIController.instance.gm.btnPassLevel.gameObject.SetActive(true);
            // The prefab from Resources Level/Level{n}, with n one-based, is created under the
            // level container only if the container has no children. If one is already there, it
            // is kept and no new one is made.
            if (UIController.instance.level.transform.childCount == 0)
            {
                gameController.instance.levelPre = Instantiate(Resources.Load<GameObject>("Level/Level" + (gameController.instance.level + 1).ToString()), UIController.instance.level.transform);
            }

            UIController.instance.GamePanel.SetActive(true);
            UIController.instance.choseLevelPanel.SetActive(false);

            // The panel switch and the mode change happen only for unlocked levels.
            gameController.currentMode = GameMode.game;
        }
    }

    void CloseClick()
    {
        gameController.instance.audClick.Play();
        isClick = false;
        UIController.instance.choseLevelPanel.SetActive(false);
        UIController.instance.menuPanel.SetActive(true);
    }

    void SampleCloseClick()
    {
        gameController.instance.audClick.Play();
        isClick = false;
        samplePlay.SetActive(false);
    }
    void AdvClick()
    {
        gameController.instance.audClick.Play();
        isClick = false;
        gameController.instance.PlayAdv();
    }

    public override void Back()
    {
        base.Back();
        // Escape on Android closes this panel and reopens the menu, like CloseClick but without
        // the click sound.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            UIController.instance.choseLevelPanel.SetActive(false);
            UIController.instance.menuPanel.SetActive(true);
        }
    }
}
