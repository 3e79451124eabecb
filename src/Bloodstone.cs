/*
 * Declares Bloodstone as a stone BlockData with fixed overrides: solid and selectable, neither
 * erodable nor flammable, not a base for placing, with Strength 3.5.
 */
using Qublock.Meshing;

public class Bloodstone : BlockData
{
    public override ushort Id => 23;
    public override string Name => "Bloodstone";
    public override string Description => "A part of the World's Core.. Is this perhaps as close to flesh as stone can be? I wonder what happens if you try to eat it..?";
    public override BlockType Type => BlockType.Stone;
    public override SoundType Sound => SoundType.Stone;
    public override bool Erodable => false;
    public override bool Flamable => false;
    public override bool Solid => true;
    public override bool Selectable => true;
    public override bool CanBePlacedOn => false;
    public override bool Extendable => true;

    public override float Strength => 3.5f;

    /// <summary>
    /// The same pair (1, 6) is repeated for all six face pairs, so the block looks alike from every
    /// side.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet()
    {
        PX_X = 1,
        PX_Y = 6,
        NX_X = 1,
        NX_Y = 6,
        PY_X = 1,
        PY_Y = 6,
        NY_X = 1,
        NY_Y = 6,
        PZ_X = 1,
        PZ_Y = 6,
        NZ_X = 1,
        NZ_Y = 6,
    };
}
