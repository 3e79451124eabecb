/*
 * Defines item Id 31, the Id that Beef_Raw sets. It holds the fixed item values, eating it for 1
 * health and smelting it into cooked beef.
 */
using System;
using Qublock.Console.Commands;
using UnityEngine;

public class Beef_Raw_Data : ItemData
{
	public override ushort Id
	{
		get
		{
			return 31;
		}
	}

	public override string Name
	{
		get
		{
			return "Raw Beef";
		}
	}

	public override string Description
	{
		get
		{
			return "Poor Mr. Cow!\n\nHeals 1HP.";
		}
	}

	public override string TextureName
	{
		get
		{
			return "steak_raw";
		}
	}

	/// <summary>
	/// Because this is not stackable, CanMerge never merges it with another item.
	/// </summary>
	public override bool Stackable
	{
		get
		{
			return false;
		}
	}

	public override ushort MaxStackSize
	{
		get
		{
			return 1;
		}
	}

	public override float WoodSharpness
	{
		get
		{
			return 0f;
		}
	}

	public override float StoneSharpness
	{
		get
		{
			return 0f;
		}
	}

	public override float SoilSharpness
	{
		get
		{
			return 0f;
		}
	}

	public override float OtherSharpness
	{
		get
		{
			return 0f;
		}
	}

	public override float Damage
	{
		get
		{
			return 1f;
		}
	}

	public override int defaultAmount
	{
		get
		{
			return 1;
		}
	}

	public override float defaultPercent
	{
		get
		{
			return 0f;
		}
	}

	public override ushort defaultDurabCurrent
	{
		get
		{
			return 0;
		}
	}

	public override ushort defaultDurabOriginal
	{
		get
		{
			return 0;
		}
	}

	/// <summary>
	/// Same eating flow as the cooked items but heals only 1. It returns false at full health with
	/// nothing consumed; otherwise it heals, lowers the hotbar item by one and plays one of eat1 to
	/// eat3.
	/// </summary>
	public override bool InteractOverride(ItemBase item)
	{
		if (Subsistion.Health == Subsistion.MaxHealth)
		{
			return false;
		}
		Subsistion.IncreaseHealth(1);
		HotbarInventoryManager.instance.LowerItem(1);
		Sound.Play("eat" + UnityEngine.Random.Range(1, 4).ToString(), PlayerRef.transform.position);
		return true;
	}

	/// <summary>
	/// Returns a fresh Beef_Cooked, whose constructor fills in Id 30's values from ItemIndex,
	/// including a defaultAmount of 1.
	/// </summary>
	public override ItemBase SmeltResult()
	{
		return new Beef_Cooked();
	}
}
