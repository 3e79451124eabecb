// Replacement of the Qublock library: BlockData, the base of every block definition (global namespace).
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

/// <summary>
/// A block definition; Qublock.Data.Blocks.Argosy holds one instance of each subclass by Id.
/// </summary>
public abstract class BlockData
{
    public abstract ushort Id { get; }
    public abstract string Name { get; }
    public virtual string Description => "";
    public abstract BlockType Type { get; }
    public abstract SoundType Sound { get; }
    public abstract bool Erodable { get; }
    public abstract bool Flamable { get; }
    public abstract bool Solid { get; }
    public abstract bool Selectable { get; }
    public abstract bool CanBePlacedOn { get; }
    public virtual bool Extendable => false;
    /// <summary>
    /// The dig hardness; 3 is stone's.
    /// </summary>
    public virtual float Strength => 3f;
    public virtual MeshUVSet UVSet => new MeshUVSet();
    public virtual bool IsFuel => false;
    public virtual float FuelStrength => 0f;

    /// <summary>
    /// Adds the block at (x, y, z) inside the chunk to the chunk's mesh.
    /// </summary>
    public virtual void Draw(Chunk chunk, int x, int y, int z)
    {
        BaseMeshing.Cube(chunk, x, y, z, UVSet, Id);
    }

    public virtual void SingleVoxelDraw(Mesh mesh)
    {
        SVBaseMeshing.Cube(mesh, UVSet);
    }

    /// <summary>
    /// What breaking the block gives; null gives nothing.
    /// </summary>
    public virtual ItemBase CollectResult()
    {
        return new BlockItem(Id, 1);
    }

    public virtual ItemBase SmeltResult()
    {
        return new BlockItem(19);
    }

    /// <summary>
    /// True when the block used the right click, so nothing is placed.
    /// </summary>
    public virtual bool Interactable(int x, int y, int z, ushort placingBlockId)
    {
        return false;
    }
}
