/*
 * When a "Tri"-tagged collider enters while no drag is flagged, this ignites level28 and hides the
 * dragged fire image.
 */
using UnityEngine;

public class level28_Tri : MonoBehaviour
{
    public level28_Catch catchScr;

    public level28 level;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Tri"&&!gameController.instance.isCatch)
        {
          
            level.isFire = true;
            catchScr.imgFire.SetActive(false);
        }
      
    }

   
}
