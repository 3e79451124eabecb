// Replacement of the Qublock library: the floating origin, which is never shifted here.
using UnityEngine;

namespace Qublock.FloatingOrigin
{
    /// <summary>
    /// Unity position = world (offset) position + world*. The origin stays at 0 unless the game sets it.
    /// </summary>
    public static class Origin
    {
        public static int worldX;
        public static int worldY;
        public static int worldZ;

        public static Vector3 OffsetToUnity(Vector3 v)
        {
            return new Vector3(v.x + worldX, v.y + worldY, v.z + worldZ);
        }

        public static Vector3 UnityToOffset(Vector3 v)
        {
            return new Vector3(v.x - worldX, v.y - worldY, v.z - worldZ);
        }

        public static void ReturnToOrigin()
        {
            worldX = 0;
            worldY = 0;
            worldZ = 0;
        }
    }

    /// <summary>
    /// Keeps an object in place when the origin shifts; the origin never shifts here, so it does nothing.
    /// </summary>
    public class SyncToOrigin : MonoBehaviour
    {
    }
}
