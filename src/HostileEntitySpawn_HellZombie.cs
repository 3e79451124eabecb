/// <summary>
/// Marks a spawn point with id 34: an EntityBlockBase that is neither solid nor selectable, can be
/// placed on, and sets no texture or description here.
/// </summary>
public class HostileEntitySpawn_HellZombie : EntityBlockBase
{
    public override ushort Id => 34;
    public override string Name => "HostileEntitySpawn_HellZombie Block";
    public override BlockType Type => BlockType.Other;
    public override SoundType Sound => SoundType.Unknown;
    public override bool Erodable => false;
    public override bool Flamable => false;
    public override bool Solid => false;
    public override bool Selectable => false;
    public override bool CanBePlacedOn => true;
    public override bool Extendable => false;
}
