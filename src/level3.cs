/*
 * Runs a tilt-controlled level. For the first two seconds it plays the banana animation. After
 * that, each frame it reads the device's sideways acceleration and moves imgWF by speed: left
 * below -0.3, right above 0.3, and not at all in between. Collisions handled by level3_Tri end the
 * level.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class level3 : MonoBehaviour
{
    
    public GameObject imgWF;//这是整个玩法的父级
    public Image imgBanana;//这是香蕉的动画
    public Sprite[] banana;
    public int count;

    float timer;
    public float speed;
    float aniTime;


    bool isTrue;
    private void Awake()
    {
        isTrue = false;
        aniTime = 0;
        count = 0;

        timer = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (!gameController.instance.isWin && !gameController.instance.isFail)
        {
            if (timer <= 2)
            {
                //香蕉的动画
                aniTime += Time.deltaTime;
                // A new sprite every 0.18 s over two seconds gives roughly eleven swaps, so banana
                // needs entries from 0 up to about 10. count holds the next index to show.
                if (aniTime >= 0.18f)
                {
                    imgBanana.sprite = banana[count];

                    aniTime = 0;
                    count++;
                }
                timer += Time.deltaTime;
            }
            else
            {
                if (Input.acceleration.x < -0.3f)
                {
                    imgWF.transform.Translate(Vector3.left * speed);

                }
                else if (Input.acceleration.x > 0.3f)
                {
                    imgWF.transform.Translate(Vector3.right * speed);
                }
            }


        }
        else
        {
            // After a win or loss the area is eased from its own angles toward a 90 degree roll.
            imgWF.transform.eulerAngles = Vector3.Lerp(imgWF.transform.eulerAngles, Vector3.forward * 90, Time.deltaTime);
        }
    }

    
}
