/// <summary>
/// Fixed stats for item 11, named Wooden Sword. Unlike the other items here, its Description
/// differs from its Name. All four sharpness values are 0, and damage is 4. Both durability
/// defaults are 59. It is not stackable, with a max stack size of 0.
/// </summary>
public class Sword_Wood_Data : ItemData
{
    public override ushort Id => 11;

    public override string Name => "Wooden Sword";

    public override string Description => "A primordial means of assault, or defense.";

	public override string TextureName => "sword-wood";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0f;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 4f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 59;

	public override ushort defaultDurabOriginal => 59;
}
