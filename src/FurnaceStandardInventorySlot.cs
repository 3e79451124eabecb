/*
 * An inventory-mirror cell on the furnace screen. It joins the manager's static list, whose order
 * pairs it with a standard main slot.
 */
using System;
using UnityEngine;

public class FurnaceStandardInventorySlot : InventorySlot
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
		FurnaceInventoryManager.standardSlots.Add(this);
	}

	private void OnDestroy()
	{
		FurnaceInventoryManager.standardSlots.Remove(this);
	}
}
