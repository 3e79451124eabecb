/// <summary>
/// Fixed stats for item 16, named Iron Sword. All four sharpness values are 0, and damage is 6.
/// Both durability defaults are 250. It is not stackable, with a max stack size of 0, and
/// defaultPercent is 1.
/// </summary>
public class Sword_Iron_Data : ItemData
{
	public override ushort Id => 16;

	public override string Name => "Iron Sword";

	public override string Description => "Iron Sword";

	public override string TextureName => "sword-iron";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0f;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 6;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 250;

	public override ushort defaultDurabOriginal => 250;
}
