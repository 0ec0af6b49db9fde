/*
 * Ends the level when a "Tri"-tagged collider enters: isT true makes it a win, otherwise a loss.
 */
using UnityEngine;

public class level3_Tri : MonoBehaviour
{
    public bool isT;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Tri")
        {
            if (isT)
            {
                gameController.instance.isWin = true;
            }
            else
            {
                gameController.instance.isFail = true;
            }
        }
    }
}
