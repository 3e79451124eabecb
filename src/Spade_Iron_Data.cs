/// <summary>
/// Fixed stats for item 19, named Iron Spade. Only SoilSharpness is nonzero, at 4, and damage is 3.
/// Both durability defaults are 250. It is not stackable, with a max stack size of 0, and
/// defaultPercent is 1.
/// </summary>
public class Spade_Iron_Data : ItemData
{
	public override ushort Id => 19;

	public override string Name => "Iron Spade";

	public override string Description => "Iron Spade";

	public override string TextureName => "spade-iron";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0.0f;
	public override float StoneSharpness => 0.0f;
	public override float SoilSharpness => 4;
	public override float OtherSharpness => 0.0f;

	public override float Damage => 3f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 250;

	public override ushort defaultDurabOriginal => 250;
}
