/// <summary>
/// Fixed stats for item 38, named Iron Battle Axe. It matches Axe_Iron_Data in sharpness
/// (WoodSharpness 3, others 0) and durability (250), but its damage is 6, one more. It is not
/// stackable, with a max stack size of 0.
/// </summary>
public class BattleAxe_Iron_Data : ItemData
{
	public override ushort Id => 38;

	public override string Name => "Iron Battle Axe";

	public override string Description => "Iron Battle Axe";

	public override string TextureName => "battle-axe-iron";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 3;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 6f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 250;

	public override ushort defaultDurabOriginal => 250;
}
