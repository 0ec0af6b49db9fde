using UnityEngine;

/// <summary>
/// Base of the game's panels; Back is checked every frame while a panel is open.
/// </summary>
public class BasePanel : MonoBehaviour
{
    public virtual void Back()
    {
    }
}
