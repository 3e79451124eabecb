/// <summary>
/// Fixed stats for item 14, named Stone Spade. Only SoilSharpness is nonzero, at 3, and damage is
/// 2. Both durability defaults are 131. It is not stackable, with a max stack size of 0, and
/// defaultPercent is 1.
/// </summary>
public class Spade_Stone_Data : ItemData
{
	public override ushort Id => 14;

	public override string Name => "Stone Spade";

	public override string Description => "Stone Spade";

	public override string TextureName => "spade-stone";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0f;
	public override float StoneSharpness => 0.0f;
	public override float SoilSharpness => 3;
	public override float OtherSharpness => 0.0f;

	public override float Damage => 2f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 131;

	public override ushort defaultDurabOriginal => 131;
}
