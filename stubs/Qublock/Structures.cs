// Replacement of the Qublock library: the plain position structs (chunk position, block cell, grid position).
using System;

namespace Qublock.Data.Storage.Structures
{
    /// <summary>
    /// A chunk's position in chunks: world block (x, y, z) lies in chunk (floor(x/32), floor(y/32), floor(z/32)).
    /// </summary>
    public struct ChunkLoc : IEquatable<ChunkLoc>
    {
        public int X;
        public int Y;
        public int Z;

        public ChunkLoc(int x, int y, int z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public bool Equals(ChunkLoc other) => X == other.X && Y == other.Y && Z == other.Z;
        public override bool Equals(object obj) => obj is ChunkLoc other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(X, Y, Z);
    }

    /// <summary>
    /// A block cell in world coordinates with the block id found there.
    /// </summary>
    public struct GridCell
    {
        public ushort id;
        public int x;
        public int y;
        public int z;

        public GridCell(int x, int y, int z, ushort id)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.id = id;
        }

        public static bool operator ==(GridCell a, GridCell b) => a.x == b.x && a.y == b.y && a.z == b.z && a.id == b.id;
        public static bool operator !=(GridCell a, GridCell b) => !(a == b);
        public override bool Equals(object obj) => obj is GridCell other && this == other;
        public override int GetHashCode() => HashCode.Combine(x, y, z, id);
    }

    public struct GridPos
    {
        public int x;
        public int y;
        public int z;

        public GridPos(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
