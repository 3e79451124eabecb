/*
 * Turns a marker block into a group of creatures once loading is done. It clears the block at its
 * own grid position, spawns a random number of MobId creatures around it, then removes itself.
 */
using Qublock;
using FloatingOrigin = Qublock.FloatingOrigin;
using Qublock.Core;
using UnityEngine;

public class SpawnEventHandler : MonoBehaviour
{
    public int MobId;
    [Space]
    public float SpawnRange;
    public int MinAmount;
    public int MaxAmount;

    private void Start()
    {
        Event();
    }

    void Event()
    {
        if (Config.Runtime.Values.Loading)
        {
            // Retries by method name every 2 seconds until loading ends.
            Invoke("Event", 2f);
            return;
        }

        Vector3 pos = FloatingOrigin.Origin.UnityToOffset(transform.position);
        // If the cell is already empty, nothing spawns and no retry is scheduled.
        if (World.data[(int)pos.x, (int)pos.y, (int)pos.z] == 0)
        {
            return;
        }

        World.ToggleBlock((int)pos.x, (int)pos.y, (int)pos.z, 0);

        // The amount is rolled once; the int overload of Random.Range excludes MaxAmount.
        for(int i = 0, amount = UnityEngine.Random.Range(MinAmount, MaxAmount); i < amount; i++)
        {
            // The float Random.Range includes both ends, so each creature lands within a cube of
            // ±SpawnRange around the marker.
            DriftureManager.CreateEntity.Invoke(MobId, FloatingOrigin.Origin.UnityToOffset(transform.position + new Vector3(UnityEngine.Random.Range(-SpawnRange, SpawnRange), UnityEngine.Random.Range(-SpawnRange, SpawnRange), UnityEngine.Random.Range(-SpawnRange, SpawnRange))), new byte[0]);
        }

        // Removes only this component, not its GameObject.
        Destroy(this);
    }
}
