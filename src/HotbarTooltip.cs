/*
 * Shows the selected item's name near the hotbar for two seconds, counted down in Update. Hiding
 * clears the text and parks the object at a far-off position, and calling Set with an empty name
 * hides it at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class HotbarTooltip : MonoBehaviour
{
	public static HotbarTooltip instance;

	public Text text;

	private float timer;

	private void Awake()
	{
		instance = this;
	}

	public void Set(Vector3 pos, string name)
	{
		if (name == "")
		{
			text.text = "";
			base.transform.position = new Vector3(-6666f, -9999f, 8282f);
		}
		else
		{
			base.transform.position = pos;
			text.text = name;
			timer = 2f;
		}
	}

	private void Update()
	{
		if (text.text != "")
		{
			if (timer < 0f)
			{
				text.text = "";
				base.transform.position = new Vector3(-6666f, -9999f, 8282f);
			}
			else
			{
				timer -= Time.deltaTime;
			}
		}
	}
}
