/// <summary>
/// Thing item that sets Id 30, so its constructor loads Beef_Cooked_Data's values.
/// </summary>
public class Beef_Cooked : ThingItem
{
	public override void SetId()
	{
		this.Id = 30;
	}
}
