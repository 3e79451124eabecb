/// <summary>
/// Fixed stats for item 37, named Stone Battle Axe. It matches Axe_Stone_Data in sharpness
/// (WoodSharpness 2.5, others 0) and durability (131), but its damage is 5, one more. It is not
/// stackable, with a max stack size of 0.
/// </summary>
public class BattleAxe_Stone_Data : ItemData
{
	public override ushort Id => 37;

	public override string Name => "Stone Battle Axe";

	public override string Description => "Stone Battle Axe";

	public override string TextureName => "battle-axe-stone";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 2.5f;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 5f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 131;

	public override ushort defaultDurabOriginal => 131;
}
