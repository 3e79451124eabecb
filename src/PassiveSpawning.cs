/*
 * Spawns passive creatures by day with a breadth-first scan like HostileSpawning's. It runs every
 * 8.2 seconds, the first time after 12.8, while there are fewer than 32 entities. The start lies
 * up to 64 cells from the player in x and z, and cells with y below 48 are neither checked nor
 * spread from. Each candidate ground cell has a 1-in-32 chance of getting 1 to 5 creatures, each
 * of an id from RandomId.
 */
using System;
using System.Collections.Generic;
using Qublock;
using FloatingOrigin = Qublock.FloatingOrigin;
using Core = Qublock.Core;
using Qublock.Data.Blocks;
using Qublock.Data.Storage.Structures;
using UnityEngine;

public class PassiveSpawning : MonoBehaviour
{
    int maxCreatures = 32;
    int cycleMax = 420;

    /// <summary>
    /// Reads the same Drifture.EntityManager total as HostileSpawning, so creatures from both
    /// spawners count toward this cap of 32.
    /// </summary>
    int creatureCount { get { return Drifture.EntityManager.Count; } }
    float timer = 12.8f;

    Queue<GridPos> bfsQueue = new Queue<GridPos>();
    HashSet<GridPos> visited = new HashSet<GridPos>();

    void Update()
    {
        // The timer pauses at night and keeps its value until day.
        if (!Config.Runtime.Values.IsDay)
            return;

        if (timer < 0f)
        {
            timer = 8.2f;

            if (creatureCount < maxCreatures)
            {
                PerformScan();
            }
        }

        timer -= Time.deltaTime;
    }
    void PerformScan()
    {
        bfsQueue.Clear();
        visited.Clear();
        // The start is shifted by -64 to 63 in x and z and by -16 to 15 in y from the player's
        // grid position.
        Enqueue(new GridPos(
            (int)PlayerRef.transform.position.x - FloatingOrigin.Origin.worldX + UnityEngine.Random.Range(-64, 64),
            (int)PlayerRef.transform.position.y - FloatingOrigin.Origin.worldY + UnityEngine.Random.Range(-16, 16),
            (int)PlayerRef.transform.position.z - FloatingOrigin.Origin.worldZ + UnityEngine.Random.Range(-64, 64)
            ));

        // The scan ends early when the queue runs empty, as it does at once from a start below 48.
        for (int i = 0; i < cycleMax && bfsQueue.Count > 0; i++)
        {
            Check(bfsQueue.Dequeue());
        }
    }

    void Check(GridPos pos)
    {
        // Returning before the Enqueue calls means the scan never spreads below y 48, only along
        // and above it.
        if (pos.y < 48)
        {
            return;
        }

        // A candidate is a solid block whose upper neighbour is not block 3 and not solid.
        if (Argosy.Get(Core.World.data[pos.x, pos.y, pos.z]).Solid)
        {
            if (Core.World.data[pos.x, pos.y + 1, pos.z] != 3 && !Argosy.Get(Core.World.data[pos.x, pos.y + 1, pos.z]).Solid)
                CheckSpawn(pos);
        }

        Enqueue(new GridPos(pos.x + 1, pos.y, pos.z));
        Enqueue(new GridPos(pos.x - 1, pos.y, pos.z));
        Enqueue(new GridPos(pos.x, pos.y + 1, pos.z));
        Enqueue(new GridPos(pos.x, pos.y - 1, pos.z));
        Enqueue(new GridPos(pos.x, pos.y, pos.z + 1));
        Enqueue(new GridPos(pos.x, pos.y, pos.z - 1));
    }
    /// <summary>
    /// Queues a cell only once a scan, so no cell is checked twice.
    /// </summary>
    void Enqueue(GridPos pos)
    {
        if (visited.Add(pos))
            bfsQueue.Enqueue(pos);
    }

    void CheckSpawn(GridPos pos)
    {
        // A 1-in-32 roll per candidate. Random.Range(1, 6) gives 1 to 5 creatures, and each one
        // gets its own RandomId roll.
        if(UnityEngine.Random.Range(0, 32) == 0)
            for(int i = 0, count = UnityEngine.Random.Range(1,6); i < count; i++)
                DriftureManager.CreateEntity.Invoke(RandomId(), new Vector3(pos.x, pos.y + 1, pos.z), new byte[0]);
    }

    int RandomId()
    {
        // Picks 0, 2 or 3 with equal odds; the final return is reached only if the switch misses.
        switch(UnityEngine.Random.Range(0, 3))
        {
            case 0: return 0;
            case 1: return 2;
            case 2: return 3;
        }
        return 0;
    }
}
