// Replacement of the Qublock library: EntityBlockBase, a block drawn as an object (prefab) instead of voxels (global namespace).
using Qublock.Core;
using UnityEngine;

/// <summary>
/// When a block with a registered prefab is loaded or placed, the world instantiates the prefab at
/// the block's Unity position, and destroys it when the block changes or its chunk unloads.
/// </summary>
public abstract class EntityBlockBase : BlockData
{
    static readonly GameObject[] prefabs = new GameObject[65536];

    public static void RegisterPrefab(ushort blockId, GameObject prefab)
    {
        prefabs[blockId] = prefab;
    }

    /// <summary>
    /// The prefab registered for the block id, or null.
    /// </summary>
    public static GameObject GetPrefab(ushort blockId)
    {
        return prefabs[blockId];
    }

    public override void Draw(Chunk chunk, int x, int y, int z)
    {
    }
}
