/*
 * Declares the Lava block, a non-solid, non-selectable BlockData with water sounds. It overrides
 * Draw so that the chunk meshes it through the shared liquid routine, using the same tile (3, 1)
 * on every face.
 */
using Qublock.Core;
using Qublock.Meshing;

public class Lava : BlockData
{
    public override ushort Id => 29;
    public override string Name => "Lava Block";
    public override string Description => "You really shouldn't have this! It's supposed to be unobtainable??";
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
        PX_Y = 1,
        NX_X = 3,
        NX_Y = 1,
        PY_X = 3,
        PY_Y = 1,
        NY_X = 3,
        NY_Y = 1,
        PZ_X = 3,
        PZ_Y = 1,
        NZ_X = 3,
        NZ_Y = 1 };

    /// <summary>
    /// Hands its own UVSet and Id, plus the fixed value 0.32f, to BaseMeshing.BasicLiquid, which
    /// adds the geometry to the given chunk at x, y, z.
    /// </summary>
    public override void Draw(Chunk chunk, int x, int y, int z)
    {
        BaseMeshing.BasicLiquid(chunk,x,y,z, UVSet, Id, 0.32f);
    }
}
