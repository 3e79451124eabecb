using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

/// <summary>
/// Id 0, the empty cell. It is not solid and not selectable, blocks can be placed into it, it
/// draws nothing and breaking it gives nothing.
/// </summary>
public class Air : BlockData
{
    public override ushort Id => 0;
    public override string Name => "Air";
    public override BlockType Type => BlockType.Other;
    public override SoundType Sound => SoundType.None;
    public override bool Erodable => false;
    public override bool Flamable => false;
    public override bool Solid => false;
    public override bool Selectable => false;
    public override bool CanBePlacedOn => true;
    public override bool Extendable => false;

    public override void Draw(Chunk chunk, int x, int y, int z)
    {
    }

    public override void SingleVoxelDraw(Mesh mesh)
    {
    }

    public override ItemBase CollectResult()
    {
        return null;
    }
}
