/*
 * Plays a one-shot fire animation once isFire is set by level28_Tri. The image is shown, the first
 * five sprites are swapped in one every speed seconds, then the image is hidden and the level is
 * won. With speed 0.2 the win comes about one second after ignition. Nothing advances once the
 * level is won or failed.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class level28 : MonoBehaviour
{
    public Image imgFire;
    public Sprite[] sprite;
    public float speed;

    public float timer;
    int frameCount;

    public bool isFire = false;

    private void Awake()
    {
        imgFire.gameObject.SetActive(false);

        isFire = false;

        timer = 0;
        frameCount = 0;
    }

   
    void Update()
    {

        if (!gameController.instance.isFail && !gameController.instance.isWin)
        {
            if (isFire)
            {
                imgFire.gameObject.SetActive(true);

                if (frameCount < 5)
                {
                    timer += Time.deltaTime;
                    if (timer >= speed)
                    {
                        imgFire.sprite = sprite[frameCount];
                        timer = 0;
                        frameCount++;
                    }
                }
                else
                {
                    imgFire.gameObject.SetActive(false);

                    gameController.instance.isWin = true;

                }
            }
           
        }


    }
}
