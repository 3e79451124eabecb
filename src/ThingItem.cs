/// <summary>
/// Base for non-block items: a subclass picks its Id in SetId, and the constructor then copies
/// every default value from the ItemIndex entry for that Id.
/// </summary>
public class ThingItem : ItemBase
{
	public ThingItem()
	{
		// SetId is virtual and runs before the subclass's own constructor code, so an override
		// should only set Id. The base version leaves Id at 0.
		this.SetId();
		this.isTexture = true;
		this.typeId = 2UL;
		this.stackable = ItemIndex.Get(this.Id).Stackable;
		this.maxStackSize = ItemIndex.Get(this.Id).MaxStackSize;
		this.amount = ItemIndex.Get(this.Id).defaultAmount;
		this.percent = ItemIndex.Get(this.Id).defaultPercent;
		this.durabCurrent = ItemIndex.Get(this.Id).defaultDurabCurrent;
		this.durabOriginal = ItemIndex.Get(this.Id).defaultDurabOriginal;
		this.itemVersion = 0;
		this.Name = ItemIndex.Get(this.Id).Name;
		this.Description = ItemIndex.Get(this.Id).Description;
		this.TextureName = ItemIndex.Get(this.Id).TextureName;
		this.WoodSharpness = ItemIndex.Get(this.Id).WoodSharpness;
		this.StoneSharpness = ItemIndex.Get(this.Id).StoneSharpness;
		this.SoilSharpness = ItemIndex.Get(this.Id).SoilSharpness;
		this.OtherSharpness = ItemIndex.Get(this.Id).OtherSharpness;
		this.Damage = ItemIndex.Get(this.Id).Damage;
	}

	public virtual void SetId()
	{
	}

	/// <summary>
	/// Sets the count without checking it against maxStackSize, and returns this so the call can be
	/// chained after new.
	/// </summary>
	public ThingItem SetAmount(int newAmount)
	{
		this.amount = newAmount;
		return this;
	}
}
