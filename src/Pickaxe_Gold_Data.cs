/// <summary>
/// Fixed stats for item 23, named Gold Pickaxe. Only StoneSharpness is nonzero, at 2, and damage is
/// 2. Both durability defaults are 250. It is not stackable, with a max stack size of 0, and
/// defaultPercent is 1.
/// </summary>
public class Pickaxe_Gold_Data : ItemData
{
	public override ushort Id => 23;

	public override string Name => "Gold Pickaxe";

	public override string Description => "Gold Pickaxe";

	public override string TextureName => "pickaxe-gold";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0f;
	public override float StoneSharpness => 2f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 2;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 250;

	public override ushort defaultDurabOriginal => 250;
}
