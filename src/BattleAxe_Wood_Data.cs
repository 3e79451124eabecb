/// <summary>
/// Fixed stats for item 36, named Wooden Battle Axe. It matches Axe_Wood_Data in sharpness
/// (WoodSharpness 1.9, others 0) and durability (59), but its damage is 4, one more. It is not
/// stackable, with a max stack size of 0.
/// </summary>
public class BattleAxe_Wood_Data : ItemData
{
	public override ushort Id => 36;

	public override string Name => "Wooden Battle Axe";

	public override string Description => "Wooden Battle Axe";

	public override string TextureName => "battle-axe-wood";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 1.9f;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 4f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 59;

	public override ushort defaultDurabOriginal => 59;
}
