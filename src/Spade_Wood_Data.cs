/// <summary>
/// Fixed stats for item 10, named Wooden Spade. Only SoilSharpness is nonzero, at 2, and damage is
/// 1. Both durability defaults are 59. It is not stackable, with a max stack size of 0, and
/// defaultPercent is 1.
/// </summary>
public class Spade_Wood_Data : ItemData
{
	public override ushort Id => 10;

	public override string Name => "Wooden Spade";

	public override string Description => "Wooden Spade";

	public override string TextureName => "spade-wood";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0.0f;
	public override float StoneSharpness => 0.0f;
	public override float SoilSharpness => 2;
	public override float OtherSharpness => 0.0f;

	public override float Damage => 1f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 59;

	public override ushort defaultDurabOriginal => 59;
}
