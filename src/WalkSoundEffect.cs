/*
 * Plays a step sound whenever the object has moved more than 1.32 units since the last check. The
 * clip comes from the block found downPark below its rounded position in world data.
 */
using UnityEngine;
using Qublock.FloatingOrigin;

/* Plays walk sounds while walking */

public class WalkSoundEffect : MonoBehaviour {
    
    public Vector3 offset;
    public float downPark;
    
    Vector3 posCache;
    
    void Update() {
        if ((posCache - transform.position).magnitude > 1.32f) {
            posCache = transform.position;
            ushort id = Qublock.Core.World.data[Mathf.RoundToInt(transform.position.x) - Origin.worldX, Mathf.RoundToInt(transform.position.y - downPark) - Origin.worldY, Mathf.RoundToInt(transform.position.z) - Origin.worldZ];
            // The position is already cached, so an empty cell (id 0) skips this stride silently.
            if (id == 0) {
                return;
            }
            ReverbAudioManager.Play3D(BlockSoundIndex.BlockStepSound(id), transform.position - offset, -0.32f, 0.1f);
        }
    }
}
