/*
 * Three-question yes/no quiz. index is the current question, and the answer taken as right is A,
 * then B, then A. A right answer shows the image at index 0 of imgA or imgB and moves to the next
 * question. A wrong answer shows the image at index 1 and fails at once. The third right answer
 * wins.
 */
using UnityEngine;
using UnityEngine.UI;

public class level6 : MonoBehaviour
{
    public Button btnStart;
    public Button btnA;
    public Button btnB;

    public GameObject panel;

    public Text txtQuestion;
    public Image[] imgA;
    public Image[] imgB;
    public int index;
    float timer;

    private void Awake()
    {
        timer = 0;
        index = 1;
        txtQuestion.text = "第一题：暗香疏影形容的是梅花？";

        btnA.onClick.AddListener(AClick);
        btnB.onClick.AddListener(BClick);
        btnStart.onClick.AddListener(StartClick);
    }

    private void Update()
    {
        // Once the level is won or lost nothing is hidden any more, so the final mark stays on
        // screen.
        if (!gameController.instance.isWin && !gameController.instance.isFail)
        {
            // A shown mark stays for 1.5 s; then all four are hidden and the question text
            // switches. index has already moved on, so 2 selects the second question and anything
            // else selects the third.
            if (imgA[0].gameObject.activeSelf || imgA[1].gameObject.activeSelf || imgB[0].gameObject.activeSelf || imgB[1].gameObject.activeSelf)
            {
                timer += Time.deltaTime;
                if (timer >= 1.5f)
                {
                    timer = 0;
                    imgA[0].gameObject.SetActive(false);
                    imgA[1].gameObject.SetActive(false);
                    imgB[0].gameObject.SetActive(false);
                    imgB[1].gameObject.SetActive(false);

                    if (index == 2)
                    {
                        txtQuestion.text = "第二题：宝刀未老的典故与赵子龙有关？";
                    }
                    else
                    {
                        txtQuestion.text = "第三题：五音阶的顺序为宫、商、角、徵、羽？";
                    }
                }
            }

        }
    }

    void AClick()
    {
        if (index == 1)
        {
            imgA[0].gameObject.SetActive(true);
            index++;
           
        }
        else if (index == 2)
        {
            imgA[1].gameObject.SetActive(true);
            gameController.instance.isFail = true;
        }
        else
        {
            imgA[0].gameObject.SetActive(true);
            gameController.instance.isWin = true;
        }
    }

    void BClick()
    {
        if (index == 1)
        {
            imgB[1].gameObject.SetActive(true);
            gameController.instance.isFail = true;
        }
        else if (index == 2)
        {
            imgB[0].gameObject.SetActive(true);
            index++;

        }
        else
        {
            imgB[1].gameObject.SetActive(true);
            gameController.instance.isFail = true;
        }
    }

    void StartClick()
    {
        panel.SetActive(true);
    }
}
