/*
 * Supplies the spruce log's block data through constant overrides: a wood block that is solid,
 * selectable and flammable, sounds like wood and has strength 3, matching the other two logs in
 * all but id, name, description and tiles.
 */
using Qublock.Meshing;

/// <summary>
/// Id 14, the input of Plank_Spruce_Recipe. The sides use atlas tile (4,7)
/// and the top and bottom use (4,8).
/// </summary>
public class Log_Spruce : BlockData
{
    public override ushort Id => 14;
    public override string Name => "Spruce Log";
    public override string Description => "A trunk of Spruce, dark and resinous. Split it and it makes four Planks.";
    public override BlockType Type => BlockType.Wood;
    public override SoundType Sound => SoundType.Wood;
    public override bool Erodable => false;
    public override bool Flamable => true;
    public override bool Solid => true;
    public override bool Selectable => true;
    /// <summary>
    /// False, as for the other logs, where Water returns true and lets a block be placed into its
    /// cell.
    /// </summary>
    public override bool CanBePlacedOn => false;
    public override bool Extendable => true;

    public override float Strength => 3f;

    public override MeshUVSet UVSet => new MeshUVSet()
    {
        PX_X = 4,
        PX_Y = 7,
        NX_X = 4,
        NX_Y = 7,
        PY_X = 4,
        PY_Y = 8,
        NY_X = 4,
        NY_Y = 8,
        PZ_X = 4,
        PZ_Y = 7,
        NZ_X = 4,
        NZ_Y = 7,
    };
}
