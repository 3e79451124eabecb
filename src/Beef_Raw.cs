/// <summary>
/// Thing item that sets Id 31, so its constructor loads Beef_Raw_Data's values.
/// </summary>
public class Beef_Raw : ThingItem
{
	public override void SetId()
	{
		this.Id = 31;
	}
}
