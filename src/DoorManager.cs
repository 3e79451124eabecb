/*
 * Keeps door entities keyed by position so that server door updates reach the right door. Updates
 * for positions missing from the cache are ignored.
 */
using System.Collections.Generic;
using UnityEngine;

public class DoorManager : MonoBehaviour
{
    public static DoorManager instance;
    public Dictionary<Vector3, DoorEntity> doorCache = new Dictionary<Vector3, DoorEntity>();
    private void Awake()
    {
        instance = this;
    }

    public void DoorStateUpdate(Vector3 pos, string newState)
    {
        if (!doorCache.ContainsKey(pos)) return;
        doorCache[pos].UpdateState(newState, true);
    }
}
