/*
 * Drives the level from a stage number. The rope button starts stage 1, and level4Tri sets stage 2
 * when the "NoTri" item is dropped or stage 3 when the second "Tri" item is. Each stage sets an
 * animator flag; when its time runs out the level fails, except stage 3, which shows the chicken
 * and wins.
 */
using UnityEngine;
using UnityEngine.UI;

public class level4 : MonoBehaviour
{
    public Button btnRope;
    public GameObject target;
    public GameObject imgRope;
    public GameObject imgLabble;
    public GameObject[] imgBook;

    public GameObject imgChicken;
    public int index;

    float timer;
    float startY;
    private void Awake()
    {
        startY = target.transform.localPosition.y;
        timer = 0;
        index = 0;
        btnRope.onClick.AddListener(RopeClick);
    }

    // Update is called once per frame
    void Update()
    {
        if (!gameController.instance.isWin && !gameController.instance.isFail)
        {
            // timer is shared and is not reset when the stage changes, so a later stage counts
            // from time already spent. Example: entering stage 3 at 1.5 s leaves 1.5 s before the
            // win at 3 s.
            if (index == 1)
            {
                timer += Time.deltaTime;
                if (timer <= 2)
                {
                    // Stage 1 plays the isR animation for two seconds, hides the rope until four
                    // seconds, then fails the level.
                    target.GetComponent<Animator>().SetBool("isR", true);
                }
                else if (timer <= 4)
                {
                    imgRope.gameObject.SetActive(false);
                }
                else
                {
                    gameController.instance.isFail = true;
                }
            }
            else if (index == 2)
            {
                timer += Time.deltaTime;
                if (timer <= 2)
                {
                    target.GetComponent<Animator>().SetBool("isL", true);
                }
                else
                {
                    gameController.instance.isFail = true;
                }
            }
            else if (index == 3)
            {
                timer += Time.deltaTime;
                if (timer <= 3)
                {
                    target.GetComponent<Animator>().SetBool("isB", true);
                }
                else
                {
                    imgChicken.gameObject.SetActive(true);
                    gameController.instance.isWin = true;
                }
            }
        }
    }

    void RopeClick()
    {
        index = 1;
    }
}
