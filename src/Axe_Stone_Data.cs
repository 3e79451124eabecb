/// <summary>
/// Fixed stats for item 1, named Stone Axe. It is not stackable and has a max stack size of 0. Only
/// WoodSharpness is nonzero, at 2.5. Damage is 4, both durability defaults are 131, and
/// defaultPercent is 1.
/// </summary>
public class Axe_Stone_Data : ItemData
{
	public override ushort Id => 1;

	public override string Name => "Stone Axe";

	public override string Description => "Stone Axe";

	public override string TextureName => "axe-stone";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 2.5f;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 4;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 131;

	public override ushort defaultDurabOriginal => 131;
}
