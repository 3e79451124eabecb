/*
 * The 2x2 crafting result cell. A click takes the result into the held selection, merging only if
 * the held stack can merge and stays at 64 or below, then consumes one of each input and
 * recomputes.
 */
using System;
using UnityEngine;

public class StandardOutputInventorySlot : InventorySlot
{
	public static StandardOutputInventorySlot instance;

	public override Action<InventorySlot, bool> onSlotClick
	{
		get
		{
			return delegate(InventorySlot slot, bool leftClicked)
			{
				if (!slot.isEmpty)
				{
					if (InventorySelector.instance.isEmpty)
					{
						InventorySelector.instance.data = slot.data;
						slot.data = null;
					}
					else
					{
						if (!InventorySelector.instance.CanMerge(slot.data) || 64 - InventorySelector.instance.data.amount < slot.data.amount)
						{
							return;
						}
						InventorySelector.instance.data.amount += slot.data.amount;
						slot.data = null;
					}
					// Reached only when the result was actually taken. A refused merge returns
					// earlier and leaves the inputs untouched.
					StandardInventoryManager.instance.CycleInputs();
					StandardInventoryManager.instance.CheckRecipe();
				}
			};
		}
	}

	private void Start()
	{
		instance = this;
	}
}
