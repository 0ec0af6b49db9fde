/*
 * Slot that accepts the level8_Catch piece with the same index. When such a piece leaves the
 * trigger while nothing is held, it is snapped onto the slot's position and rotation and
 * level.count rises (seven wins). The piece's drag script is then switched off so it stays in
 * place.
 */
using UnityEngine;

public class level8_Tri : MonoBehaviour
{
    public int index;

    public level8 level;
    private void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag == "Tri")
        {
            if (other.GetComponent<level8_Catch>().index == index)
            {
                if (!gameController.instance.isCatch)
                {
                    other.transform.position = transform.position;

                    other.transform.eulerAngles = transform.eulerAngles;
                    level.count ++;

                    other.gameObject.GetComponent<level8_Catch>().enabled = false;
                   
                    this.enabled = false;
                }
            }
        }
       
    }
}
