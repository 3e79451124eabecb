/*
 * Uses the same stride check as the block-based walk sound, but the block under the object only
 * decides whether a sound plays; the clip is picked at random from names, which must be non-empty.
 */
using UnityEngine;
using Qublock.FloatingOrigin;

/* Plays walk sounds while walking */

public class WalkSoundEffectCustomSound : MonoBehaviour {
    
    public Vector3 offset;
    public float downPark;
    public string[] names;

    Vector3 posCache;
    
    void Update() {
        if ((posCache - transform.position).magnitude > 1.32f) {
            posCache = transform.position;
            ushort id = Qublock.Core.World.data[Mathf.RoundToInt(transform.position.x) - Origin.worldX, Mathf.RoundToInt(transform.position.y - downPark) - Origin.worldY, Mathf.RoundToInt(transform.position.z) - Origin.worldZ];
            if (id == 0) {
                return;
            }
            ReverbAudioManager.Play3D(names[Random.Range(0, names.Length)], transform.position - offset, -0.32f, 0.1f);
        }
    }
}
