// Replacement of the Qublock library: EntityBlockBehaviour, the base of an entity block's script (global namespace).
using UnityEngine;

public class EntityBlockBehaviour : MonoBehaviour
{
    /// <summary>
    /// True when the click was used, so nothing else happens.
    /// </summary>
    public virtual bool OnLeftClick()
    {
        return false;
    }

    public virtual bool OnRightClick()
    {
        return false;
    }
}
