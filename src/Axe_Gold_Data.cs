/// <summary>
/// Fixed stats for item 3, named Gold Axe. It is not stackable and has a max stack size of 0. Only
/// WoodSharpness is nonzero, at 2. Damage is 3, both durability defaults are 32, and defaultPercent
/// is 1.
/// </summary>
public class Axe_Gold_Data : ItemData
{
	public override ushort Id => 3;

	public override string Name => "Gold Axe";

	public override string Description => "Gold Axe";

	public override string TextureName => "axe-gold";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 2f;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 3f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 32;

	public override ushort defaultDurabOriginal => 32;
}
