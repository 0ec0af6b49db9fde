/*
 * Swipe-to-open window. A press records the pointer x. A release, or the pointer leaving the
 * object while pressed, moves it to winPos if the pointer is now further right by any amount, for
 * example press at x=300 and leave at x=301. Either event ends the gesture, so a release after an
 * exit does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class level8_Window : MonoBehaviour,IPointerUpHandler,IPointerDownHandler,IPointerExitHandler
{
    bool isMoved;

    public Transform winPos;

    float tempX;
    private void Awake()
    {
        isMoved = false;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isMoved = true;
        tempX = Input.mousePosition.x;
        
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (isMoved)
        {
            if (Input.mousePosition.x > tempX)
            {
              
                transform.position = winPos.transform.position;
            }
        }

        isMoved = false;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (isMoved)
        {
            if (Input.mousePosition.x > tempX)
            {

                transform.position = winPos.transform.position;
            }
        }

        isMoved = false;
    }
}
