/*
 * Declares Quartz Ore as a solid, selectable stone BlockData with Strength 4 that neither erodes
 * nor burns and cannot be placed on.
 */
using Qublock.Meshing;

public class Ore_Quartz : BlockData
{
    public override ushort Id => 39;
    public override string Name => "Quartz Ore";
    public override string Description => "All good things come from Quartz.. Maybe?";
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
    /// Each face pair is (1, 8), so all faces draw the same tile.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet()
    {
        PX_X = 1,
        PX_Y = 8,
        NX_X = 1,
        NX_Y = 8,
        PY_X = 1,
        PY_Y = 8,
        NY_X = 1,
        NY_Y = 8,
        PZ_X = 1,
        PZ_Y = 8,
        NZ_X = 1,
        NZ_Y = 8,
    };
}
