/*
 * Spawns hostile creatures at night by sampling ground near the player. Every 4.2 seconds, the
 * first time after 12.8, PerformScan runs while the entity count is under 256. It does a
 * breadth-first search of 420 grid cells from a random start near the player. Check marks each
 * solid block with a free, non-solid cell above it as a candidate, and CheckSpawn decides by
 * depth, light and a random roll.
 */
using System;
using System.Collections.Generic;
using BlitzBit;
using Qublock;
using FloatingOrigin = Qublock.FloatingOrigin;
using Core = Qublock.Core;
using Qublock.Data.Blocks;
using Qublock.Data.Storage.Structures;
using UnityEngine;

public class HostileSpawning : MonoBehaviour
{
    int maxCreatures = 256;
    int cycleMax = 420;

    /// <summary>
    /// Counts every entity in Drifture.EntityManager, not only those spawned here. The cap is
    /// checked once before a scan, so one scan can add several groups past it.
    /// </summary>
    int creatureCount { get { return Drifture.EntityManager.Count; } }
    float timer = 12.8f;

    Queue<GridPos> bfsQueue = new Queue<GridPos>();
    HashSet<GridPos> visited = new HashSet<GridPos>();

    void Update()
    {
        // The timer runs only at night, so in the day it keeps the value it had.
        if (Config.Runtime.Values.IsDay)
            return;

        if (timer < 0f)
        {
            timer = 4.2f;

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
        // Player position minus the world origin gives the grid coordinates that index
        // Core.World.data. The start is shifted by -48 to 47 in x and z and by -16 to 15 in y.
        Enqueue(new GridPos(
            (int)PlayerRef.transform.position.x - FloatingOrigin.Origin.worldX + UnityEngine.Random.Range(-48, 48),
            (int)PlayerRef.transform.position.y - FloatingOrigin.Origin.worldY + UnityEngine.Random.Range(-16, 16),
            (int)PlayerRef.transform.position.z - FloatingOrigin.Origin.worldZ + UnityEngine.Random.Range(-48, 48)
            ));

        // Each scan visits 420 cells in queue order. Each visit queues the neighbours that this
        // scan has not queued yet, so the search spreads outward.
        for (int i = 0; i < cycleMax; i++)
        {
            Check(bfsQueue.Dequeue());
        }
    }

    void Check(GridPos pos)
    {
        if (Argosy.Get(Core.World.data[pos.x, pos.y, pos.z]).Solid)
        {
            // The cell above must not be block 3 and must not be solid, so a creature placed at
            // pos.y + 1 stands on the solid block.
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

        // Candidates below y -33 are skipped, and so are those within 16 units of a light,
        // measured after converting back to Unity space.
        if (pos.y < -33)
            return;

        if (DynamicLightSimulation.instance.DistanceFromLight(FloatingOrigin.Origin.OffsetToUnity(new Vector3(pos.x, pos.y, pos.z))) < 16f)
            return;
        
        // A 1-in-24 roll per candidate, then 1 to 3 creatures of id 4, all in the cell above the
        // ground block.
        if (UnityEngine.Random.Range(0, 24) == 0)
            for(int i = 0, count = UnityEngine.Random.Range(1,4); i < count; i++)
                DriftureManager.CreateEntity.Invoke(4, new Vector3(pos.x, pos.y + 1, pos.z), new byte[0]);
    }
    }
