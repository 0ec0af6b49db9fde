/*
 * Cup-and-ball level. A timed opening sequence moves the ball and cups, and the three cups can be
 * lifted to peek. Lifting the cap flags a win that becomes final one second later, when all
 * listeners are removed. Positions are local and are taken from the cups and cap at Awake, so they
 * follow the scene layout.
 */
using UnityEngine;
using UnityEngine.UI;

public class level5 : MonoBehaviour
{
    public Button btnCap;
    public Button[] btnCup;

    public float timer;

    public GameObject imgBall;
    Vector3[] startPos;

    public GameObject capPos;

    bool isWin;
    float winT;
    public GameObject img;
    
    void Awake()
    {
        winT = 0;
        isWin = false;
        startPos = new Vector3[4];

        // startPos[0..2] are the cups' resting spots. CupClick and the end of the opening both
        // return cups to them.
        startPos[0] = btnCup[0].transform.localPosition;
        startPos[1] = btnCup[1].transform.localPosition;
        startPos[2] = btnCup[2].transform.localPosition;
       
        //球的位置
        startPos[3] = btnCap.transform.localPosition - Vector3.up * 2;
     

        btnCap.onClick.AddListener(CapClick);

        btnCup[0].onClick.AddListener(() => { CupClick(0); });
        btnCup[1].onClick.AddListener(() => { CupClick(1); });
        btnCup[2].onClick.AddListener(() =>
        {
            CupClick(2);

        });
    }

    void Update()
    {
        if (!gameController.instance.isFail && !gameController.instance.isWin)
        {        
            // isWin is this level's own flag. The global win is set only after winT has run for
            // one second, and that stops this whole block on later frames.
            if (isWin)
            {
                
                  
                winT += Time.deltaTime;
                if (winT >= 1)
                {
                    gameController.instance.isWin = true;
                    for (int i = 0; i < btnCup.Length; i++)
                    {
                        // Removing the listeners stops any further cup or cap clicks after the
                        // win.
                        btnCup[i].onClick.RemoveAllListeners();
                    }
                    btnCap.onClick.RemoveAllListeners();
                }
            }
            timer += Time.deltaTime;
            // Before 1.5 s the ball eases toward cup 0's start; from 1.5 to 2 s cups 0 and 2 both
            // sit at cup 1's spot and the ball jumps under the cap; after 2 s the cups return once and
            // img is hidden.
            if (timer < 1.5f)
            {
                //盖子上涨
                imgBall.transform.localPosition = Vector3.Lerp(imgBall.transform.localPosition, startPos[0], Time.deltaTime);
            }
            else if (timer < 2f)
            {
                btnCup[0].transform.localPosition = startPos[1];
                btnCup[2].transform.localPosition = startPos[1];
                imgBall.transform.localPosition = startPos[3];
            }
            else if (img.activeSelf)
            {
                // This runs once: hiding img makes the branch false on later frames, so the cups
                // are not pulled back again.
                btnCup[0].transform.localPosition = startPos[0];
                btnCup[2].transform.localPosition = startPos[2];
                img.SetActive(false);
            }
        }
      
    }


    void CapClick()
    {
        // Each call raises the cap another 30 units, until the listener is removed when the win
        // becomes final.
        btnCap.transform.localPosition += Vector3.up * 30;
        isWin = true;
    }

    void CupClick(int i)
    {
        // Every other cup drops back to rest, so a click lowers any cup that was raised before.
        for (int index = 0; index < 3; index++)
        {
            if (index != i)
            {
                btnCup[index].transform.localPosition = startPos[index];
            }
        }

        // A cup lifts 8 units only from its rest spot, so clicking it again while raised leaves it
        // raised. Example: cup 1 resting at y=0 goes to y=8, and a second click keeps it at 8.
        if (btnCup[i].transform.localPosition == startPos[i])
        {
            btnCup[i].transform.localPosition += Vector3.up * 8;
        }
    }
}
