/// <summary>
/// Fixed stats for item 0, named Wooden Axe. It is not stackable and has a max stack size of 0.
/// Only WoodSharpness is nonzero, at 1.9. Damage is 3, both durability defaults are 59, and
/// defaultPercent is 1.
/// </summary>
public class Axe_Wood_Data : ItemData
{
	public override ushort Id => 0;

	public override string Name => "Wooden Axe";

	public override string Description => "Wooden Axe";

	public override string TextureName => "axe-wood";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 1.9f;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 3f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 59;

	public override ushort defaultDurabOriginal => 59;
}
