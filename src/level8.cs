using UnityEngine;

/// <summary>
/// Level 8 wins once seven baskets are placed.
/// </summary>
public class level8 : MonoBehaviour
{
    public int count;
    void Awake()
    {
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (count == 7)
        {
            gameController.instance.isWin = true;
        }
    }
}
