/// <summary>
/// Thing item that sets Id 33, so its constructor loads Chicken_Cooked_Data's values.
/// </summary>
public class Chicken_Cooked : ThingItem
{
	public override void SetId()
	{
		this.Id = 33;
	}
}
