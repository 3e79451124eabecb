/*
 * Declares Bedrock as a BlockData with fixed overrides: a solid, selectable stone block that
 * neither erodes nor burns, cannot be placed on, and shows the tile (3, 2) on every face.
 */
using Qublock.Meshing;

public class Bedrock : BlockData
{
    public override ushort Id => 26;
    public override string Name => "Bedrock";
    public override string Description => "If, somehow, you're holding this.. You are almost near the Gods in power....";
    public override BlockType Type => BlockType.Stone;
    public override SoundType Sound => SoundType.Stone;
    public override bool Erodable => false;
    public override bool Flamable => false;
    public override bool Solid => true;
    public override bool Selectable => true;
    public override bool CanBePlacedOn => false;
    public override bool Extendable => true;

    /// <summary>
    /// 256 is far above every other Strength set in these files, where the next highest is 4.
    /// </summary>
    public override float Strength => 256f;

    public override MeshUVSet UVSet => new MeshUVSet()
    {
        PX_X = 3,
        PX_Y = 2,
        NX_X = 3,
        NX_Y = 2,
        PY_X = 3,
        PY_Y = 2,
        NY_X = 3,
        NY_Y = 2,
        PZ_X = 3,
        PZ_Y = 2,
        NZ_X = 3,
        NZ_Y = 2,
    };
}
