/// <summary>
/// Fixed stats for item 22, named Iron Pickaxe. Only StoneSharpness is nonzero, at 6, and damage is
/// 3. Both durability defaults are 250. It is not stackable, with a max stack size of 0, and
/// defaultPercent is 1.
/// </summary>
public class Pickaxe_Iron_Data : ItemData
{
	public override ushort Id => 22;

	public override string Name => "Iron Pickaxe";

	public override string Description => "Iron Pickaxe";

	public override string TextureName => "pickaxe-iron";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0f;
	public override float StoneSharpness => 6;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 3f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 250;

	public override ushort defaultDurabOriginal => 250;
}
