/// <summary>
/// Fixed stats for item 20, named Gold Spade. Only SoilSharpness is nonzero, at 2, and damage is 1.
/// Both durability defaults are 32. It is not stackable, with a max stack size of 0, and
/// defaultPercent is 1.
/// </summary>
public class Spade_Gold_Data : ItemData
{
	public override ushort Id => 20;

	public override string Name => "Gold Spade";

	public override string Description => "Gold Spade";

	public override string TextureName => "spade-gold";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0.0f;
	public override float StoneSharpness => 0.0f;
	public override float SoilSharpness => 2;
	public override float OtherSharpness => 0.0f;

	public override float Damage => 1;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 32;

	public override ushort defaultDurabOriginal => 32;
}
