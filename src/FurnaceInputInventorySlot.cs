/*
 * The furnace's single input cell. It publishes itself as the manager's static input slot and,
 * after each click, stamps FurnaceManager with the current Epoch day time and day count.
 */
using System;
using UnityEngine;

public class FurnaceInputInventorySlot : InventorySlot
{
	public override Action<InventorySlot, bool> onSlotClick
	{
		get
		{
			return delegate(InventorySlot slot, bool leftClicked)
			{
				manager.OnSlotClicked(this, leftClicked);
				FurnaceManager.instance.inputTime = Epoch.Day;
				FurnaceManager.instance.inputDay = Epoch.DayCount;
			};
		}
	}

	private void Start()
	{
		FurnaceInventoryManager.inputSlot = this;
	}

	private void OnDestroy()
	{
		FurnaceInventoryManager.inputSlot = null;
	}
}
