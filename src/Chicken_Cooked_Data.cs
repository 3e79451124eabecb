/*
 * Defines item Id 33: its fixed item values, eating it for 6 health, and smelting it into the Id
 * 34 crispy variant.
 */
using System;
using Qublock.Console.Commands;
using UnityEngine;

public class Chicken_Cooked_Data : ItemData
{
	public override ushort Id
	{
		get
		{
			return 33;
		}
	}

	public override string Name
	{
		get
		{
			return "Cooked Chicken";
		}
	}

	public override string Description
	{
		get
		{
			return "Meat on a stick! Sort of..\n\nHeals 6HP";
		}
	}

	public override string TextureName
	{
		get
		{
			return "chicken_cooked";
		}
	}

	/// <summary>
	/// Because this is not stackable, CanMerge never merges two of these.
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
	/// Returns false without using anything when health is already at maximum. Otherwise it heals
	/// 6, lowers the hotbar item by one and plays eat1, eat2 or eat3, because Random.Range's int
	/// upper bound of 4 is exclusive.
	/// </summary>
	public override bool InteractOverride(ItemBase item)
	{
		if (Subsistion.Health == Subsistion.MaxHealth)
		{
			return false;
		}
		Subsistion.IncreaseHealth(6);
		HotbarInventoryManager.instance.LowerItem(1);
		Sound.Play("eat" + UnityEngine.Random.Range(1, 4).ToString(), PlayerRef.transform.position);
		return true;
	}

	/// <summary>
	/// Smelting yields a new Chicken_Cooked_Crispy, whose values come from the Id 34 entry.
	/// </summary>
	public override ItemBase SmeltResult()
	{
		return new Chicken_Cooked_Crispy();
	}
}
