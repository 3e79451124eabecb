// Replacement of the Qublock library: a loaded chunk of 32x32x32 blocks, with its entity-block objects.
using System;
using System.Collections.Generic;
using Qublock.Data.Blocks;
using Qublock.Data.Storage.Structures;
using UnityEngine;

namespace Qublock.Core
{
    /// <summary>
    /// blocks[x + 32 * (y + 32 * z)] is the block at local (x, y, z). Drawing calls each block's
    /// Draw; the mesh builders are a stand-in that builds nothing.
    /// </summary>
    public class Chunk
    {
        public const int Size = 32;

        public readonly ChunkLoc location;
        public readonly ushort[] blocks;
        public bool rendered;

        readonly Dictionary<int, GameObject> entityBlocks = new Dictionary<int, GameObject>();

        public Chunk(ChunkLoc location, ushort[] blocks)
        {
            if (blocks == null || blocks.Length != Size * Size * Size)
            {
                throw new ArgumentException("a chunk holds " + Size * Size * Size + " blocks");
            }
            this.location = location;
            this.blocks = blocks;
        }

        public static int Index(int x, int y, int z)
        {
            return x + Size * (y + Size * z);
        }

        public void Draw()
        {
            for (int z = 0; z < Size; z++)
            {
                for (int y = 0; y < Size; y++)
                {
                    for (int x = 0; x < Size; x++)
                    {
                        BlockData block = Argosy.Get(blocks[Index(x, y, z)]);
                        if (block != null)
                        {
                            block.Draw(this, x, y, z);
                        }
                    }
                }
            }
            rendered = true;
        }

        /// <summary>
        /// Instantiates the prefab registered for the block at index i, if any, at its Unity position.
        /// </summary>
        public void PlaceEntityBlock(int i)
        {
            GameObject prefab = EntityBlockBase.GetPrefab(blocks[i]);
            if (prefab == null)
            {
                return;
            }
            Vector3 position = new Vector3(
                location.X * Size + i % Size,
                location.Y * Size + i / Size % Size,
                location.Z * Size + i / (Size * Size));
            entityBlocks[i] = UnityEngine.Object.Instantiate(prefab, Qublock.FloatingOrigin.Origin.OffsetToUnity(position), Quaternion.identity);
        }

        public void RemoveEntityBlock(int i)
        {
            GameObject obj;
            if (entityBlocks.Remove(i, out obj) && obj != null)
            {
                UnityEngine.Object.Destroy(obj);
            }
        }

        public void RemoveEntityBlocks()
        {
            foreach (GameObject obj in entityBlocks.Values)
            {
                if (obj != null)
                {
                    UnityEngine.Object.Destroy(obj);
                }
            }
            entityBlocks.Clear();
        }
    }
}
