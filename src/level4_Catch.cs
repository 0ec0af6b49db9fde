/*
 * Drag-and-return handle. Pressing sets the global isCatch and makes the object follow the pointer
 * each frame. Releasing clears the flag and puts the object back where it was at Awake.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class level4_Catch : MonoBehaviour, IPointerUpHandler,IPointerDownHandler
{
    Vector3 startPos;
    bool isMoved;
    void Awake()
    {
        isMoved = false;

        startPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (isMoved)
        {
            transform.position = Input.mousePosition;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isMoved = false;
        gameController.instance.isCatch = false;
        // Clearing isCatch before moving back lets trigger scripts treat the resulting exit as a
        // drop.
        transform.position = startPos;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isMoved = true;
        gameController.instance.isCatch = true;
    }
}
