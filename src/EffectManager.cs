using BufferSharp;
using UnityEngine;

public static class EffectManager
{
    /// <summary>
    /// Asks for a floating item entity (type 1) at the Unity position. Its metadata is what
    /// FloatingItemEntity.OnMetaDataSet reads: velocity x, y, z, grace seconds, then the item's
    /// serialized bytes. The item is serialized now, so the caller may clear its slot afterwards.
    /// </summary>
    public static void SpawnFloatingItem(Vector3 position, ItemBase item, Vector3 velocity, float grace)
    {
        BufferBuilder builder = new BufferBuilder();
        builder.Append(velocity.x);
        builder.Append(velocity.y);
        builder.Append(velocity.z);
        builder.Append(grace);
        builder.Append(item.Serialize());

        DriftureManager.CreateEntity.Invoke(1, Qublock.FloatingOrigin.Origin.UnityToOffset(position), builder.ToArray());
    }
}
