/// <summary>
/// Fixed stats for item 9, named Wooden Pickaxe. Only StoneSharpness is nonzero, at 2, and damage
/// is 2. Both durability defaults are 59. It is not stackable, with a max stack size of 0, and
/// defaultPercent is 1.
/// </summary>
public class Pickaxe_Wood_Data : ItemData
{
	public override ushort Id => 9;

	public override string Name => "Wooden Pickaxe";

	public override string Description => "Wooden Pickaxe";

	public override string TextureName => "pickaxe-wood";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0f;
	public override float StoneSharpness => 2;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 2f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 59;

	public override ushort defaultDurabOriginal => 59;
}
