using Qublock.Core;
using Qublock.Meshing;

/// <summary>
/// Id 3. It is not solid and not selectable, blocks can be placed into it, and it is drawn by the
/// shared liquid mesher like Lava. Every face uses atlas tile (3,0).
/// </summary>
public class Water : BlockData
{
    public override ushort Id => 3;
    public override string Name => "Water";
    public override string Description => "Wet, cold and everywhere the ground dips low enough. Don't stay under for too long.";
    public override BlockType Type => BlockType.Other;
    public override SoundType Sound => SoundType.Water;
    public override bool Erodable => false;
    public override bool Flamable => false;
    public override bool Solid => false;
    public override bool Selectable => false;
    public override bool CanBePlacedOn => true;
    public override bool Extendable => false;

    public override MeshUVSet UVSet => new MeshUVSet() {
        PX_X = 3,
        PX_Y = 0,
        NX_X = 3,
        NX_Y = 0,
        PY_X = 3,
        PY_Y = 0,
        NY_X = 3,
        NY_Y = 0,
        PZ_X = 3,
        PZ_Y = 0,
        NZ_X = 3,
        NZ_Y = 0 };

    public override void Draw(Chunk chunk, int x, int y, int z)
    {
        BaseMeshing.BasicLiquid(chunk, x, y, z, UVSet, Id, 0.32f);
    }

    /// <summary>
    /// Water cannot be collected.
    /// </summary>
    public override ItemBase CollectResult()
    {
        return null;
    }
}
