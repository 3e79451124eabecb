/*
 * Declares the oak log as a solid, selectable, flammable wood block with wood sounds and strength
 * 3; only its id, name, description and atlas tiles differ from the birch and spruce logs.
 */
using Qublock.Meshing;

/// <summary>
/// Id 11, the input of Plank_Oak_Recipe. The sides use atlas tile (4,3)
/// and the top and bottom use (4,4).
/// </summary>
public class Log_Oak : BlockData
{
    public override ushort Id => 11;
    public override string Name => "Oak Log";
    public override string Description => "A trunk of Oak. Split it and it makes four Planks.";
    public override BlockType Type => BlockType.Wood;
    public override SoundType Sound => SoundType.Wood;
    public override bool Erodable => false;
    public override bool Flamable => true;
    public override bool Solid => true;
    public override bool Selectable => true;
    public override bool CanBePlacedOn => false;
    public override bool Extendable => true;

    public override float Strength => 3f;

    /// <summary>
    /// Each read builds a new MeshUVSet, so editing the returned set leaves the block's faces
    /// unchanged.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet()
    {
        PX_X = 4,
        PX_Y = 3,
        NX_X = 4,
        NX_Y = 3,
        PY_X = 4,
        PY_Y = 4,
        NY_X = 4,
        NY_Y = 4,
        PZ_X = 4,
        PZ_Y = 3,
        NZ_X = 4,
        NZ_Y = 3,
    };
}
