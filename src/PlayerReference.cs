/*
 * Publishes this object's transform and the assigned head to PlayerRef in Start.
 */
using UnityEngine;

public class PlayerReference : MonoBehaviour
{
    public Transform head;

    void Start()
    {
        PlayerRef.transform = transform;
        PlayerRef.head = head;
    }
}
