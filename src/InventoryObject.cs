using UnityEngine;

/// <summary>
/// Base of ItemBase: the item state that the inventory and the serializer use. metaData is opaque
/// bytes; GetMetaData never returns null, so it can always be serialized.
/// </summary>
public class InventoryObject
{
    public bool isTexture;
    public ulong typeId;
    public bool stackable;
    public ushort maxStackSize;
    public int amount;
    public float percent;
    public byte[] metaData;

    public byte[] GetMetaData()
    {
        return metaData ?? new byte[0];
    }

    public void SetMetaData(byte[] data)
    {
        metaData = data;
    }

    public virtual void AsignMesh(Mesh mesh)
    {
    }

    public virtual Texture2D GetTexture()
    {
        return null;
    }

    public virtual bool CanMerge(ItemBase other)
    {
        return false;
    }

    public virtual void CopyValuesTo(ItemBase targetObject, bool copyAmount = false)
    {
        targetObject.isTexture = isTexture;
        targetObject.typeId = typeId;
        targetObject.stackable = stackable;
        targetObject.maxStackSize = maxStackSize;
        if (copyAmount)
            targetObject.amount = amount;
        targetObject.percent = percent;
        targetObject.metaData = metaData;
    }
}
