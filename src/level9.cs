/*
 * Hover level. While the pointer is over this object the timer runs and the thermometer image
 * eases toward temPos. Leaving pauses both but keeps the time. Five seconds in total wins, for
 * example 3 s, leave, then 2 s more.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class level9 : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public float timer;
    public GameObject imgTemper;//温度计图片

    public Transform temPos;

    bool isTri;
    private void Awake()
    {
        isTri = false;
        timer = 0;
    }

   
    void Update()
    {
        if (!gameController.instance.isFail && !gameController.instance.isWin)
        {
            if (isTri)
            {
                //时间开始走
                timer += Time.deltaTime;
                //位置转移到指示针上
                imgTemper.transform.position = Vector3.Lerp(imgTemper.transform.position, temPos.transform.position, Time.deltaTime);
            }

            // This is checked every frame, not only while hovered, though the timer grows only
            // during a hover.
            if (timer >= 5)
            {
                gameController.instance.isWin = true;
            }
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        isTri = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        isTri = false;
    }
}
