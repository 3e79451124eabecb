/*
 * The furnace's output cell, published as a static field. Clicks on an empty cell do nothing, and
 * any other click is handled as a left click whichever button was pressed.
 */
using System;
using UnityEngine;

public class FurnaceOutputInventorySlot : InventorySlot
{
	public override Action<InventorySlot, bool> onSlotClick
	{
		get
		{
			return delegate(InventorySlot slot, bool leftClicked)
			{
				if (!slot.isEmpty)
				{
					manager.OnSlotClicked(this, true);
				}
			};
		}
	}

	private void Start()
	{
		FurnaceInventoryManager.outputSlot = this;
	}

	private void OnDestroy()
	{
		FurnaceInventoryManager.outputSlot = null;
	}
}
