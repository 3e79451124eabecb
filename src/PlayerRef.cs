using UnityEngine;

/// <summary>
/// The local player's body and head, set by PlayerReference.
/// </summary>
public static class PlayerRef
{
    public static Transform transform;
    public static Transform head;
}
