/// <summary>
/// Fixed stats for item 17, named Gold Sword. All four sharpness values are 0, and damage is 4.
/// Both durability defaults are 32. It is not stackable, with a max stack size of 0, and
/// defaultPercent is 1.
/// </summary>
public class Sword_Gold_Data : ItemData
{
	public override ushort Id => 17;

	public override string Name => "Gold Sword";

	public override string Description => "Gold Sword";

	public override string TextureName => "sword-gold";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0f;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 4;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 32;

	public override ushort defaultDurabOriginal => 32;
}
