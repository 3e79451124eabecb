// Replacement of the Qublock library: World, the loaded chunks and the block edits.
using System;
using System.Collections.Generic;
using Qublock.ChunkLoading;
using Qublock.Data.Blocks;
using Qublock.Data.Storage.Structures;

namespace Qublock.Core
{
    /// <summary>
    /// data[x, y, z] reads the block at world (x, y, z), negative ones included; 0 where nothing is loaded.
    /// </summary>
    public class WorldData
    {
        public ushort this[int x, int y, int z]
        {
            get
            {
                Chunk chunk = World.ChunkAt(x, y, z);
                return chunk == null ? (ushort)0 : chunk.blocks[Chunk.Index(x & 31, y & 31, z & 31)];
            }
        }
    }

    /// <summary>
    /// The loaded chunks by position. The game's Network sets the hooks: SendEdit and SendToggle send
    /// a local edit to the server, Collect takes what breaking a block gives, Changed hears each
    /// local edit with the old and the new id.
    /// </summary>
    public static class World
    {
        public static readonly Dictionary<ChunkLoc, Chunk> chunks = new Dictionary<ChunkLoc, Chunk>();
        public static readonly WorldData data = new WorldData();

        public static Action<int, int, int, ushort> SendEdit;
        public static Action<int, int, int, ushort> SendToggle;
        public static Action<ItemBase> Collect;
        public static Action<int, int, int, ushort, ushort> Changed;

        internal static Chunk ChunkAt(int x, int y, int z)
        {
            Chunk chunk;
            chunks.TryGetValue(new ChunkLoc(x >> 5, y >> 5, z >> 5), out chunk);
            return chunk;
        }

        /// <summary>
        /// Loads (or replaces) chunk (cx, cy, cz) from its 32768 block ids, local index
        /// x + 32 * (y + 32 * z), places its entity blocks and draws it.
        /// </summary>
        public static void LoadChunk(int cx, int cy, int cz, ushort[] blocks)
        {
            ChunkLoc location = new ChunkLoc(cx, cy, cz);
            Chunk chunk = new Chunk(location, blocks);
            UnloadChunk(cx, cy, cz);
            chunks[location] = chunk;
            ChunkFetcher.Received(location);
            for (int i = 0; i < blocks.Length; i++)
            {
                if (blocks[i] != 0)
                {
                    chunk.PlaceEntityBlock(i);
                }
            }
            chunk.Draw();
        }

        public static void UnloadChunk(int cx, int cy, int cz)
        {
            Chunk chunk;
            if (chunks.Remove(new ChunkLoc(cx, cy, cz), out chunk))
            {
                chunk.RemoveEntityBlocks();
            }
        }

        /// <summary>
        /// Sets a block locally, replaces its entity-block object and redraws the chunk; nothing
        /// happens where no chunk is loaded.
        /// </summary>
        static void SetBlock(int x, int y, int z, ushort id)
        {
            Chunk chunk = ChunkAt(x, y, z);
            if (chunk == null)
            {
                return;
            }
            int i = Chunk.Index(x & 31, y & 31, z & 31);
            if (chunk.blocks[i] == id)
            {
                return;
            }
            chunk.RemoveEntityBlock(i);
            chunk.blocks[i] = id;
            chunk.PlaceEntityBlock(i);
            chunk.Draw();
        }

        /// <summary>
        /// Sets the block, sends the edit and, when the block is broken (id 0), hands what the old
        /// block gives to Collect.
        /// </summary>
        public static void EditBlock(int x, int y, int z, ushort id)
        {
            ushort old = data[x, y, z];
            SetBlock(x, y, z, id);
            if (SendEdit != null)
            {
                SendEdit(x, y, z, id);
            }
            if (Changed != null)
            {
                Changed(x, y, z, old, id);
            }
            if (id == 0 && old != 0 && Collect != null)
            {
                BlockData block = Argosy.Get(old);
                ItemBase result = block == null ? null : block.CollectResult();
                if (result != null)
                {
                    Collect(result);
                }
            }
        }

        /// <summary>
        /// Sets the block and sends the change, without collecting anything.
        /// </summary>
        public static void ToggleBlock(int x, int y, int z, ushort id)
        {
            ushort old = data[x, y, z];
            SetBlock(x, y, z, id);
            if (SendToggle != null)
            {
                SendToggle(x, y, z, id);
            }
            if (Changed != null)
            {
                Changed(x, y, z, old, id);
            }
        }

        public static void EditBlockRemote(int x, int y, int z, ushort id)
        {
            SetBlock(x, y, z, id);
        }

        public static void ToggleBlockRemote(int x, int y, int z, ushort id)
        {
            SetBlock(x, y, z, id);
        }

        public static bool PositionIsLoaded(int x, int y, int z)
        {
            return ChunkAt(x, y, z) != null;
        }

        public static bool PositionIsRendered(int x, int y, int z)
        {
            Chunk chunk = ChunkAt(x, y, z);
            return chunk != null && chunk.rendered;
        }

        /// <summary>
        /// Unloads every chunk.
        /// </summary>
        public static void Clear()
        {
            foreach (Chunk chunk in chunks.Values)
            {
                chunk.RemoveEntityBlocks();
            }
            chunks.Clear();
        }
    }
}
