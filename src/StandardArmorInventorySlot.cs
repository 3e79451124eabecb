/*
 * An armor cell of the standard inventory, whose clicks go straight to the manager's default
 * handling.
 */
using System;
using UnityEngine;

public class StandardArmorInventorySlot : InventorySlot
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
}
