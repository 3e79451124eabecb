using Qublock.Meshing;

/// <summary>
/// Id 4 (Items.COBBLESTONE), what breaking Stone gives; the furnace recipe is made of it. Like
/// Stone it keeps the BlockData default strength. Every face uses atlas tile (0,1).
/// </summary>
public class Cobblestone : BlockData
{
    public override ushort Id => 4;
    public override string Name => "Cobblestone";
    public override string Description => "Stone that has been broken. Eight of them around nothing make a Furnace.";
    public override BlockType Type => BlockType.Stone;
    public override SoundType Sound => SoundType.Stone;
    public override bool Erodable => false;
    public override bool Flamable => false;
    public override bool Solid => true;
    public override bool Selectable => true;
    public override bool CanBePlacedOn => false;
    public override bool Extendable => true;

    public override MeshUVSet UVSet => new MeshUVSet() { PX_X = 0, PX_Y = 1, NX_X = 0, NX_Y = 1, PY_X = 0, PY_Y = 1,
        NY_X = 0, NY_Y = 1, PZ_X = 0, PZ_Y = 1, NZ_X = 0, NZ_Y = 1 };
}
