/*
 * Keeps the clouds above the player in x, at a fixed height shifted by the floating origin's
 * worldY, leaving z unchanged.
 */
using UnityEngine;

public class CloudFollow : MonoBehaviour
{
    public float height;

    private void Update()
    {
        transform.position = new Vector3(
            PlayerRef.transform.position.x,
            height + Qublock.FloatingOrigin.Origin.worldY,
            transform.position.z);
    }
}
