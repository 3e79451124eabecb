/*
 * Declares Deepstone, a solid, selectable stone BlockData with Strength 4. Unlike the other stone
 * blocks in these files, it overrides SmeltResult so that smelting it yields an item.
 */
using Qublock.Meshing;

public class Deepstone : BlockData
{
    public override ushort Id => 43;
    public override string Name => "Deepstone";
    public override string Description => "discripotion not sound cunt 404";
    public override BlockType Type => BlockType.Stone;
    public override SoundType Sound => SoundType.Stone;
    public override bool Erodable => false;
    public override bool Flamable => false;
    public override bool Solid => true;
    public override bool Selectable => true;
    public override bool CanBePlacedOn => false;
    public override bool Extendable => true;

    public override float Strength => 4f;

    /// <summary>
    /// All six face pairs are (1, 2), so every face shows the same tile.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet()
    {
        PX_X = 1,
        PX_Y = 2,
        NX_X = 1,
        NX_Y = 2,
        PY_X = 1,
        PY_Y = 2,
        NY_X = 1,
        NY_Y = 2,
        PZ_X = 1,
        PZ_Y = 2,
        NZ_X = 1,
        NZ_Y = 2,
    };

    /// <summary>
    /// Builds a new BlockItem from the arguments 6 and 1 on every call, so callers never share one
    /// instance.
    /// </summary>
    public override ItemBase SmeltResult()
    {
        return new BlockItem(6, 1);
    }
}
