/*
 * Lets the player drag a fire image: pressing shows it and keeps it at the pointer each frame, and
 * releasing hides it. Both handlers do nothing once level.isFire is set, so after ignition the
 * image stays hidden as level28_Tri left it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class level28_Catch : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public GameObject imgFire;
    Vector3 startPos;
    public bool isAppear;

    public level28 level;

    void Awake()
    {
        isAppear = false;
        startPos = imgFire.transform.position;
        imgFire.SetActive(false);
    }

   
    void Update()
    {
        if (isAppear)
        {
            imgFire.transform.position = Input.mousePosition;
        }
    }

    public void OnPointerDown(PointerEventData eventData)//按下时
    {
        if (!level.isFire)
        {
           
            isAppear = true;
            imgFire.SetActive(true);
        }
    }

    public void OnPointerUp(PointerEventData eventData)//抬起时
    {
        if (!level.isFire)
        {

            isAppear = false;
            imgFire.SetActive(false);
        }
    }
}
