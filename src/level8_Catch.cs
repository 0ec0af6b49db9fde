/*
 * Draggable piece for level8; index names the slot it belongs in. Pressing sets the global isCatch
 * and makes the piece follow the pointer. Releasing clears the flag and sends it back to its Awake
 * position.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class level8_Catch : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    public int index;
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
        if (gameController.instance.isCatch)
        {
            if (isMoved)
            {
                transform.position = Input.mousePosition;
            }
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isMoved = false;
        // The flag is cleared before the move back so level8_Tri sees the resulting exit as a
        // release.
        gameController.instance.isCatch = false;
        transform.position = startPos;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isMoved = true;
        gameController.instance.isCatch = true;
    }
}
