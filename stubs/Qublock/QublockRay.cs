// Replacement of the Qublock library: the block ray that finds the block being aimed at.
using Qublock.Data.Blocks;
using Qublock.Data.Storage.Structures;
using UnityEngine;

namespace Qublock.Core.Interaction
{
    /// <summary>
    /// hit is the first selectable block's cell, normal the cell the ray passed through just before it.
    /// </summary>
    public struct RayResult
    {
        public GridCell hit;
        public GridCell normal;
    }

    public static class QublockRay
    {
        /// <summary>
        /// Marches from the Unity position origin along direction in steps of step, up to range,
        /// through World.data (a block fills the unit cube around its integer position). False when
        /// no selectable block is hit.
        /// </summary>
        public static bool Fire(Vector3 origin, Vector3 direction, out RayResult result, float range, float step)
        {
            result = new RayResult();
            float length = direction.magnitude;
            if (length == 0f || step <= 0f)
            {
                return false;
            }
            Vector3 start = Qublock.FloatingOrigin.Origin.UnityToOffset(origin);
            Vector3 dir = direction * (1f / length);
            GridCell previous = new GridCell();
            bool first = true;
            for (float t = 0f; t <= range; t += step)
            {
                Vector3 p = start + dir * t;
                int x = Mathf.RoundToInt(p.x);
                int y = Mathf.RoundToInt(p.y);
                int z = Mathf.RoundToInt(p.z);
                if (!first && x == previous.x && y == previous.y && z == previous.z)
                {
                    continue;
                }
                GridCell cell = new GridCell(x, y, z, World.data[x, y, z]);
                BlockData block = Argosy.Get(cell.id);
                if (block != null && block.Selectable)
                {
                    result.hit = cell;
                    result.normal = first ? cell : previous;
                    return true;
                }
                previous = cell;
                first = false;
            }
            return false;
        }
    }
}
