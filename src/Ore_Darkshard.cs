/*
 * Declares Darkshard Ore as a stone BlockData with fixed values: solid and selectable, Strength 4
 * like Deepstone and Quartz Ore, neither erodable nor flammable, not a base for placing, and one
 * tile on every face.
 */
using Qublock.Meshing;

public class Ore_Darkshard : BlockData
{
    public override ushort Id => 40;
    public override string Name => "Darkshard Ore";
    public override string Description => "Darkshard.. possibly the most powerful material in the world, emphasis on the 'possibly' as you never truly can tell what's out there. They say that it is made from dead Diamonds.";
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
    /// All six face pairs use (1, 7). That shares the first value 1 with Bloodstone, Deepstone and
    /// Quartz Ore and differs from them only in the second.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet()
    {
        PX_X = 1,
        PX_Y = 7,
        NX_X = 1,
        NX_Y = 7,
        PY_X = 1,
        PY_Y = 7,
        NY_X = 1,
        NY_Y = 7,
        PZ_X = 1,
        PZ_Y = 7,
        NZ_X = 1,
        NZ_Y = 7,
    };
}
