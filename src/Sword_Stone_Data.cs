/// <summary>
/// Fixed stats for item 12, named Stone Sword. All four sharpness values are 0, and damage is 5.
/// Both durability defaults are 131. It is not stackable, with a max stack size of 0, and
/// defaultPercent is 1.
/// </summary>
public class Sword_Stone_Data : ItemData
{
	public override ushort Id => 12;

	public override string Name => "Stone Sword";

	public override string Description => "Stone Sword";

	public override string TextureName => "sword-stone";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0f;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0f;
	public override float OtherSharpness => 0f;

	public override float Damage => 5f;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 131;

	public override ushort defaultDurabOriginal => 131;
}
