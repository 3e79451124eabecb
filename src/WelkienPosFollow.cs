/*
 * Moves this object to the player's position every frame, keeping it centred on the player.
 */
using UnityEngine;

public class WelkienPosFollow : MonoBehaviour
{
    private void Update()
    {
        transform.position = new Vector3(
            PlayerRef.transform.position.x,
            PlayerRef.transform.position.y,
            PlayerRef.transform.position.z);
    }
}
