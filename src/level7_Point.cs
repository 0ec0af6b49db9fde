/*
 * One point of a line-drawing puzzle. A click, or a pointer entering before drawing starts, picks
 * the starting point. After that, entering a point draws the segment from the current point if
 * that point is listed in otherIndex, where img[i] is the segment to otherIndex[i]. Point numbers
 * must be nonzero, since 0 means none.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class level7_Point : MonoBehaviour, IPointerEnterHandler
{
    public int index;
    public Image[] img;
    public level7 level;

    public int[] otherIndex;

    private void Awake()
    {
        GetComponent<Button>().onClick.AddListener(BtnClick);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
       
        if (level.isBut)
        {
            Debug.Log(index);
            if (level.posIndex == 0)
            {
                level.posIndex = index;
            }
            else
            {
                // Drawing a segment that is already shown fails the level; otherwise it is shown
                // and counted, and this becomes the current point. Example: with current point 3,
                // entering a point whose otherIndex is {3, 7} shows img[0]. Entering a point that
                // doesn't list 3 does nothing.
                for (int i = 0; i < otherIndex.Length; i++)
                {
                    if (level.posIndex == otherIndex[i])
                    {
                        if (img[i].gameObject.activeSelf)
                        {
                            gameController.instance.isFail = true;
                        }
                        else
                        {
                            level.posIndex = index;
                            img[i].gameObject.SetActive(true);
                            level.line++;
                        }
                    }
                }


            }
        }
        else
        {
            if (level.posIndex == 0)
            {
                level.posIndex = index;
            }
            level.isBut = true;
        }
    }

    void BtnClick()
    {
        if (level.posIndex == 0)
        {
            level.posIndex = index;
        }
        level.isBut = true;
        Debug.Log(index);
    }
}
