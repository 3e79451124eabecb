/// <summary>
/// Marks a spawn point with id 30: an EntityBlockBase that is neither solid nor selectable, can be
/// placed on, and sets no texture or description of its own.
/// </summary>
public class PassiveEntitySpawn_Pig : EntityBlockBase
{
    public override ushort Id => 30;
    public override string Name => "PassiveEntitySpawn_Pig Block";
    public override BlockType Type => BlockType.Other;
    public override SoundType Sound => SoundType.Unknown;
    public override bool Erodable => false;
    public override bool Flamable => false;
    public override bool Solid => false;
    public override bool Selectable => false;
    public override bool CanBePlacedOn => true;
    public override bool Extendable => false;
}
