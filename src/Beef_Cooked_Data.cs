/*
 * Defines the fixed values and the eating behaviour for item Id 30, the Id that Beef_Cooked sets,
 * and ThingItem's constructor copies them through ItemIndex.Get.
 */
using System;
using Qublock.Console.Commands;
using UnityEngine;

public class Beef_Cooked_Data : ItemData
{
	public override ushort Id
	{
		get
		{
			return 30;
		}
	}

	public override string Name
	{
		get
		{
			return "Cooked Beef";
		}
	}

	public override string Description
	{
		get
		{
			return "Simply delicious, with a touch of Salt that is.\n\nHeals 8HP.";
		}
	}

	public override string TextureName
	{
		get
		{
			return "steak_cooked";
		}
	}

	/// <summary>
	/// Because this is not stackable, ItemBase.CanMerge never merges two of these, whatever
	/// MaxStackSize says.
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
	/// Returns false at full health so nothing is used up. Otherwise it heals 8, lowers the hotbar
	/// item by one and plays eat1, eat2 or eat3, since Random.Range with ints excludes the upper
	/// bound 4.
	/// </summary>
	public override bool InteractOverride(ItemBase item)
	{
		if (Subsistion.Health == Subsistion.MaxHealth)
		{
			return false;
		}
		Subsistion.IncreaseHealth(8);
		HotbarInventoryManager.instance.LowerItem(1);
		Sound.Play("eat" + UnityEngine.Random.Range(1, 4).ToString(), PlayerRef.transform.position);
		return true;
	}
}
