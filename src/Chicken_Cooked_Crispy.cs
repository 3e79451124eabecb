/// <summary>
/// Thing item that sets Id 34, which smelting cooked chicken produces.
/// </summary>
public class Chicken_Cooked_Crispy : ThingItem
{
	public override void SetId()
	{
		this.Id = 34;
	}
}
