/*
 * Gives the engine the birch log's fixed properties: a solid, selectable, flammable wood block
 * with wood sounds and strength 3, the same values as the oak and spruce logs apart from id, name,
 * text and atlas tiles.
 */
using Qublock.Meshing;

/// <summary>
/// Id 12, the input of Plank_Birch_Recipe. The sides use atlas tile (4,5)
/// and the top and bottom use (4,6).
/// </summary>
public class Log_Birch : BlockData
{
    public override ushort Id => 12;
    public override string Name => "Birch Log";
    public override string Description => "A trunk of Birch, pale as paper. Split it and it makes four Planks.";
    public override BlockType Type => BlockType.Wood;
    public override SoundType Sound => SoundType.Wood;
    public override bool Erodable => false;
    public override bool Flamable => true;
    public override bool Solid => true;
    public override bool Selectable => true;
    /// <summary>
    /// Unlike Water, which returns true, a log's cell cannot take a block placed into it.
    /// </summary>
    public override bool CanBePlacedOn => false;
    public override bool Extendable => true;

    public override float Strength => 3f;

    public override MeshUVSet UVSet => new MeshUVSet()
    {
        PX_X = 4,
        PX_Y = 5,
        NX_X = 4,
        NX_Y = 5,
        PY_X = 4,
        PY_Y = 6,
        NY_X = 4,
        NY_Y = 6,
        PZ_X = 4,
        PZ_Y = 5,
        NZ_X = 4,
        NZ_Y = 5,
    };
}
