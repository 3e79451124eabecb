// Replacement of the Qublock library: CubicChunkLoader, which keeps the chunks around its object loaded (global namespace).
using System;
using System.Collections.Generic;
using Qublock.ChunkLoading;
using Qublock.Core;
using Qublock.Data.Storage.Structures;
using UnityEngine;

/// <summary>
/// Sits on the player. Each frame it queues the missing chunks within renderDistance chunks on
/// every axis, nearest first, into ChunkFetcher, and unloads the loaded chunks outside that cube.
/// </summary>
public class CubicChunkLoader : MonoBehaviour
{
    public int renderDistance = 2;

    List<ChunkLoc> positions;
    readonly List<ChunkLoc> farChunks = new List<ChunkLoc>();

    /// <summary>
    /// Builds the chunk offsets of the cube of renderDistance, nearest first.
    /// </summary>
    public void GenerateChunkPositions()
    {
        positions = new List<ChunkLoc>();
        for (int x = -renderDistance; x <= renderDistance; x++)
        {
            for (int y = -renderDistance; y <= renderDistance; y++)
            {
                for (int z = -renderDistance; z <= renderDistance; z++)
                {
                    positions.Add(new ChunkLoc(x, y, z));
                }
            }
        }
        positions.Sort((a, b) => (a.X * a.X + a.Y * a.Y + a.Z * a.Z).CompareTo(b.X * b.X + b.Y * b.Y + b.Z * b.Z));
    }

    void Update()
    {
        if (positions == null)
        {
            GenerateChunkPositions();
        }
        Vector3 p = Qublock.FloatingOrigin.Origin.UnityToOffset(transform.position);
        int cx = (int)Math.Floor(p.x / Chunk.Size);
        int cy = (int)Math.Floor(p.y / Chunk.Size);
        int cz = (int)Math.Floor(p.z / Chunk.Size);

        foreach (ChunkLoc offset in positions)
        {
            ChunkLoc location = new ChunkLoc(cx + offset.X, cy + offset.Y, cz + offset.Z);
            if (!World.chunks.ContainsKey(location))
            {
                ChunkFetcher.Request(location);
            }
        }

        farChunks.Clear();
        foreach (ChunkLoc location in World.chunks.Keys)
        {
            if (Math.Abs(location.X - cx) > renderDistance || Math.Abs(location.Y - cy) > renderDistance || Math.Abs(location.Z - cz) > renderDistance)
            {
                farChunks.Add(location);
            }
        }
        foreach (ChunkLoc location in farChunks)
        {
            World.UnloadChunk(location.X, location.Y, location.Z);
        }
    }
}
