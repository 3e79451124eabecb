/*
 * Defines the Ash block as a BlockData whose overrides are all fixed values: a weak, solid,
 * selectable soil block that neither erodes nor burns, cannot be placed on, and draws one texture
 * on every face.
 */
using Qublock.Meshing;

public class Ash : BlockData
{
    public override ushort Id => 19;
    public override string Name => "Ash";
    public override string Description => "You burned it again!?";
    public override BlockType Type => BlockType.Soil;
    public override SoundType Sound => SoundType.Sand;
    public override bool Erodable => false;
    public override bool Flamable => false;
    public override bool Solid => true;
    public override bool Selectable => true;
    public override bool CanBePlacedOn => false;
    public override bool Extendable => true;

    public override float Strength => 0.5f;

    /// <summary>
    /// Every field pair is (3, 3), so all six faces draw the same tile.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet() { PX_X = 3, PX_Y = 3, NX_X = 3, NX_Y = 3, PY_X = 3, PY_Y = 3,
        NY_X = 3, NY_Y = 3, PZ_X = 3, PZ_Y = 3, NZ_X = 3, NZ_Y = 3 };

    /// <summary>
    /// Always returns null rather than an item.
    /// </summary>
    public override ItemBase CollectResult()
    {
        return null;
    }
}
