// Game server stand-in: the world's generated blocks and the kept data (edits, block data, metadata, player data) in files under the world folder.
using System;
using System.Collections.Generic;
using System.IO;
using Bratevan.Compression;
using BufferSharp;

namespace GameServer
{
    /// <summary>
    /// Files: edits.dat (appended records int x, int y, int z, ushort id; the last one of a cell
    /// wins), and blockdata.dat, metadata.dat, players.dat (int count, then string key, byte[]
    /// value each; rewritten when they change), time.dat (float Day, int DayCount). Not
    /// thread-safe: the server locks around it.
    /// </summary>
    public class WorldStore
    {
        public const int ChunkSize = 32;
        public const ushort Air = 0, Stone = 6, Bedrock = 26, CoalOre = 35, IronOre = 36, DiamondOre = 37, GoldOre = 38;

        readonly string folder;
        readonly Dictionary<(int, int, int), Dictionary<int, ushort>> edits = new Dictionary<(int, int, int), Dictionary<int, ushort>>();
        readonly Dictionary<string, byte[]> blockData, metaData, playerData;

        public WorldStore(string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            string editsFile = Path.Combine(folder, "edits.dat");
            if (File.Exists(editsFile))
            {
                BufferBuilder b = new BufferBuilder(File.ReadAllBytes(editsFile));
                try
                {
                    while (true) SetEdit(b.GetInt32(), b.GetInt32(), b.GetInt32(), b.GetUInt16());
                }
                catch (EndOfStreamException)
                {
                }
            }
            string timeFile = Path.Combine(folder, "time.dat");
            if (File.Exists(timeFile))
            {
                BufferBuilder b = new BufferBuilder(File.ReadAllBytes(timeFile));
                float day = b.GetSingle();
                SavedSeconds = b.GetInt32() * 1440.0 + day;
            }
            blockData = LoadTable("blockdata.dat");
            metaData = LoadTable("metadata.dat");
            playerData = LoadTable("players.dat");
        }

        /// <summary>The 32768 blocks of a chunk as little-endian ushorts, index x + 32 * (y + 32 * z), gzip-compressed.</summary>
        public byte[] GetChunk(int cx, int cy, int cz)
        {
            ushort[] blocks = new ushort[ChunkSize * ChunkSize * ChunkSize];
            for (int z = 0; z < ChunkSize; z++)
                for (int y = 0; y < ChunkSize; y++)
                    for (int x = 0; x < ChunkSize; x++)
                        blocks[x + ChunkSize * (y + ChunkSize * z)] = Generate(cx * ChunkSize + x, cy * ChunkSize + y, cz * ChunkSize + z);
            if (edits.TryGetValue((cx, cy, cz), out Dictionary<int, ushort> chunkEdits))
                foreach (KeyValuePair<int, ushort> e in chunkEdits) blocks[e.Key] = e.Value;
            BufferBuilder b = new BufferBuilder();
            foreach (ushort block in blocks) b.Append(block);
            return GZipCompression.Compress(b.ToArray());
        }

        /// <summary>Bedrock at y = 0, stone from 1 to 69 with ores chosen by a hash of the position, air elsewhere.</summary>
        public static ushort Generate(int x, int y, int z)
        {
            if (y == 0) return Bedrock;
            if (y < 1 || y > 69) return Air;
            uint h;
            unchecked
            {
                h = (uint)x * 73856093u ^ (uint)y * 19349663u ^ (uint)z * 83492791u;
                h ^= h >> 13;
                h *= 0x5bd1e995u;
                h ^= h >> 15;
            }
            uint r = h % 1000;
            if (y <= 16 && r < 2) return DiamondOre;
            if (y <= 32 && r < 5) return GoldOre;
            if (y <= 64 && r < 12) return IronOre;
            if (r < 25) return CoalOre;
            return Stone;
        }

        public void Edit(int x, int y, int z, ushort id)
        {
            SetEdit(x, y, z, id);
            BufferBuilder b = new BufferBuilder();
            b.Append(x);
            b.Append(y);
            b.Append(z);
            b.Append(id);
            File.AppendAllBytes(Path.Combine(folder, "edits.dat"), b.ToArray());
        }

        void SetEdit(int x, int y, int z, ushort id)
        {
            (int, int, int) chunk = (x >> 5, y >> 5, z >> 5);
            if (!edits.TryGetValue(chunk, out Dictionary<int, ushort> chunkEdits))
                edits[chunk] = chunkEdits = new Dictionary<int, ushort>();
            chunkEdits[(x & 31) + ChunkSize * ((y & 31) + ChunkSize * (z & 31))] = id;
        }

        /// <summary>The world's time that the last run saved, in seconds: DayCount * 1440 + Day.</summary>
        public readonly double SavedSeconds;

        /// <summary>Splits a time in seconds into Day (below 1440) and DayCount, as it is sent and saved.</summary>
        public static float Day(double seconds, out int dayCount)
        {
            dayCount = (int)(seconds / 1440);
            return (float)(seconds - dayCount * 1440.0);
        }

        public void SaveTime(double seconds)
        {
            BufferBuilder b = new BufferBuilder();
            b.Append(Day(seconds, out int dayCount));
            b.Append(dayCount);
            Write("time.dat", b);
        }

        public byte[] GetBlockData(string kind, int x, int y, int z)
        {
            return Get(blockData, kind + " " + x + " " + y + " " + z);
        }

        public void SetBlockData(string kind, int x, int y, int z, byte[] data)
        {
            Set(blockData, "blockdata.dat", kind + " " + x + " " + y + " " + z, data);
        }

        public byte[] GetMetaData(string key) { return Get(metaData, key); }
        public void SetMetaData(string key, byte[] data) { Set(metaData, "metadata.dat", key, data); }
        public byte[] GetPlayerData(string username) { return Get(playerData, username); }
        public void SetPlayerData(string username, byte[] data) { Set(playerData, "players.dat", username, data); }

        static byte[] Get(Dictionary<string, byte[]> table, string key)
        {
            return table.TryGetValue(key, out byte[] data) ? data : new byte[0];
        }

        void Set(Dictionary<string, byte[]> table, string file, string key, byte[] data)
        {
            table[key] = data;
            BufferBuilder b = new BufferBuilder();
            b.Append(table.Count);
            foreach (KeyValuePair<string, byte[]> e in table)
            {
                b.Append(e.Key);
                b.Append(e.Value);
            }
            Write(file, b);
        }

        void Write(string file, BufferBuilder b)
        {
            string path = Path.Combine(folder, file);
            File.WriteAllBytes(path + ".tmp", b.ToArray());
            File.Move(path + ".tmp", path, true);
        }

        Dictionary<string, byte[]> LoadTable(string file)
        {
            Dictionary<string, byte[]> table = new Dictionary<string, byte[]>();
            string path = Path.Combine(folder, file);
            if (!File.Exists(path)) return table;
            BufferBuilder b = new BufferBuilder(File.ReadAllBytes(path));
            int count = b.GetInt32();
            for (int i = 0; i < count; i++) table[b.GetString()] = b.GetByteArray();
            return table;
        }
    }
}
