/// <summary>
/// Fixed stats for item 2, named Iron Axe. It is not stackable and has a max stack size of 0. Only
/// WoodSharpness is nonzero, at 3. Damage is 5, both durability defaults are 250, and
/// defaultPercent is 1.
/// </summary>
public class Axe_Iron_Data : ItemData
{
	public override ushort Id => 2;

	public override string Name => "Iron Axe";

	public override string Description => "Iron Axe";

	public override string TextureName => "axe-iron";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 3f;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 5;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 250;

	public override ushort defaultDurabOriginal => 250;
}
