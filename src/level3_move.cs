/*
 * Waits one second, then hides both speech objects and moves this object by speed every frame. It
 * moves left in portrait and right in any other orientation. On a loss it simply stops; on a win
 * it eases its rotation toward 90 degrees about z.
 */
using UnityEngine;

public class level3_move : MonoBehaviour
{
    public float speed;

    float timer;
    public GameObject[] say;

    private void Awake()
    {
        timer = 0;
    }

    void Update()
    {
        if (!gameController.instance.isWin)
        {
            if (!gameController.instance.isFail)
            {
                if (timer <= 1)
                {
                    timer += Time.deltaTime;
                }
                else
                {
                   
                    // say needs at least two entries. Both are hidden again on every frame once
                    // the object is moving.
                    say[0].SetActive(false);
                    say[1].SetActive(false);
                    if (Screen.orientation == ScreenOrientation.Portrait)
                    {
                        //往x轴负方向移动
                        transform.Translate(Vector3.left * speed);
                    }
                    else
                    {
                        //往x正方向移动
                        transform.Translate(Vector3.right * speed);
                    }
                }
                
            }
           
        }
        else
        {
            transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, Vector3.forward * 90, Time.deltaTime);
        }
    }
}
