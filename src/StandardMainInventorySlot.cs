/*
 * A main-inventory cell with default click handling. It joins mainSlots, the list that Add,
 * AddInverse, GetData and SetData work through.
 */
using System;
using UnityEngine;

public class StandardMainInventorySlot : InventorySlot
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
		StandardInventoryManager.mainSlots.Add(this);
	}

	private void OnDestroy()
	{
		StandardInventoryManager.mainSlots.Remove(this);
	}
}
