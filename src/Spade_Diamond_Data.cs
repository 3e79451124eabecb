/// <summary>
/// Fixed stats for item 21, named Diamond Spade. Only SoilSharpness is nonzero, at 5, and damage is
/// 4. Both durability defaults are 1561, which still fits a ushort. It is not stackable, with a max
/// stack size of 0.
/// </summary>
public class Spade_Diamond_Data : ItemData
{
	public override ushort Id => 21;

	public override string Name => "Diamond Spade";

	public override string Description => "Diamond Spade";

	public override string TextureName => "spade-diamond";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0.0f;
	public override float StoneSharpness => 0.0f;
	public override float SoilSharpness => 5f;
	public override float OtherSharpness => 0.0f;

	public override float Damage => 4f;

	public override int defaultAmount => 0;
	public override float defaultPercent => 1;
	public override ushort defaultDurabCurrent => 1561;
	public override ushort defaultDurabOriginal => 1561;
}
