/// <summary>
/// Fixed stats for item 15, named Stone Pickaxe. Only StoneSharpness is nonzero, at 5, and damage
/// is 3. Both durability defaults are 131. It is not stackable, with a max stack size of 0, and
/// defaultPercent is 1.
/// </summary>
public class Pickaxe_Stone_Data : ItemData
{
	public override ushort Id => 15;

	public override string Name => "Stone Pickaxe";

	public override string Description => "Stone Pickaxe";

	public override string TextureName => "pickaxe-stone";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0f;
	public override float StoneSharpness => 5;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 3f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 131;

	public override ushort defaultDurabOriginal => 131;
}
