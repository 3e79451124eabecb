/// <summary>
/// Fixed stats for item 18, named Diamond Sword. All four sharpness values are 0, so only its
/// damage of 7 sets it apart. Both durability defaults are 1561. It is not stackable, with a max
/// stack size of 0.
/// </summary>
public class Sword_Diamond_Data : ItemData
{
	public override ushort Id => 18;

	public override string Name => "Diamond Sword";

	public override string Description => "Diamond Sword";

	public override string TextureName => "sword-diamond";

	public override bool Stackable => false;

	public override ushort MaxStackSize => 0;

	public override float WoodSharpness => 0f;
	public override float StoneSharpness => 0f;
	public override float SoilSharpness => 0;

	public override float OtherSharpness => 0f;

	public override float Damage => 7;

	public override int defaultAmount => 0;

	public override float defaultPercent => 1;

	public override ushort defaultDurabCurrent => 1561;

	public override ushort defaultDurabOriginal => 1561;
}
