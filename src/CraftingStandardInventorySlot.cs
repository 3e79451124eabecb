/*
 * One of the crafting screen's inventory-mirror cells. It joins the manager's static list, whose
 * order Mimic_Fetch and Mimic_Push use to pair it with a standard main slot.
 */
using System;
using UnityEngine;

public class CraftingStandardInventorySlot : InventorySlot
{
	public override Action<InventorySlot, bool> onSlotClick
	{
		get
		{
			return delegate(InventorySlot slot, bool leftClicked)
			{
				manager.OnSlotClicked(this, leftClicked);
			};
		}
	}

	private void Start()
	{
		CraftingInventoryManager.standardSlots.Add(this);
	}

	private void OnDestroy()
	{
		CraftingInventoryManager.standardSlots.Remove(this);
	}
}
