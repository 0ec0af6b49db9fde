/*
 * Drop zone that reacts when a dragged item leaves its trigger.
 */
using UnityEngine;

public class level4Tri : MonoBehaviour
{
    public GameObject[] reachObj;
    public level4 f;

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Tri")
        {
            // level4_Catch clears isCatch before snapping the item back, so the exit caused by a
            // release counts as a drop, while exits during a drag are ignored. The first drop
            // shows reachObj[0]; the next shows reachObj[1] and sets stage 3.
            if (!gameController.instance.isCatch)
            {
                other.gameObject.SetActive(false);
                if (!reachObj[0].activeSelf)
                {
                    reachObj[0].gameObject.SetActive(true);
                }
                else
                {
                    reachObj[1].gameObject.SetActive(true);
                    f.index = 3;
                }
            }
            
        }
        else if (other.tag == "NoTri")
        {
            // A "NoTri" item is parked on the zone and sets stage 2.
            other.transform.position = transform.position;
            f.index = 2;
        }
    }

}
