/// <summary>
/// Fixed stats for item 39, named Gold Battle Axe. It matches Axe_Gold_Data in sharpness
/// (WoodSharpness 2, others 0) and durability (32), but its damage is 4, one more. It is not
/// stackable, with a max stack size of 0.
/// </summary>
public class BattleAxe_Gold_Data : ItemData
{
	public override ushort Id => 39;

	public override string Name => "Gold Battle Axe";

	public override string Description => "Gold Battle Axe";

	public override string TextureName => "battle-axe-gold";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 2;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 4f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 32;

	public override ushort defaultDurabOriginal => 32;
}
