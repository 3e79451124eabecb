// Replacement of the Qublock library: the chunk and preview mesh builders, a plain stand-in that builds nothing.
using Qublock.Core;
using UnityEngine;

namespace Qublock.Meshing
{
    /// <summary>
    /// Texture atlas cells of a block's six faces.
    /// </summary>
    public struct MeshUVSet
    {
        public int PX_X, PX_Y, NX_X, NX_Y, PY_X, PY_Y, NY_X, NY_Y, PZ_X, PZ_Y, NZ_X, NZ_Y;
    }

    /// <summary>
    /// Builders of a chunk's mesh; x, y and z are the block's coordinates inside the chunk.
    /// </summary>
    public static class BaseMeshing
    {
        public static void Cube(Chunk chunk, int x, int y, int z, MeshUVSet uv, ushort id) { }
        public static void Cross(Chunk chunk, int x, int y, int z, MeshUVSet uv) { }
        public static void Glass(Chunk chunk, int x, int y, int z, MeshUVSet uv, ushort id) { }
        public static void Pane(Chunk chunk, int x, int y, int z, MeshUVSet uv, MeshUVSet uvVert, MeshUVSet uvHori, ushort id) { }
        public static void BasicLiquid(Chunk chunk, int x, int y, int z, MeshUVSet uv, ushort id, float height) { }
    }

    /// <summary>
    /// Builders of a single block's preview mesh (held and dropped items).
    /// </summary>
    public static class SVBaseMeshing
    {
        public static void Cube(Mesh mesh, MeshUVSet uv) { }
        public static void Cross(Mesh mesh, MeshUVSet uv) { }
        public static void Pane(Mesh mesh, MeshUVSet uv) { }
    }
}
