/*
 * The crafting table's result cell: a click moves the result into the held selection, then
 * consumes one of each input and recomputes the recipe.
 */
using System;
using UnityEngine;

public class CraftingOutputInventorySlot : InventorySlot
{
	public static CraftingOutputInventorySlot instance;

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
						// Refused if the held stack can't merge or would pass 64. Holding 60 with
						// a result of 5 gives 4 < 5, so nothing is taken.
						if (!InventorySelector.instance.CanMerge(slot.data) || 64 - InventorySelector.instance.data.amount < slot.data.amount)
						{
							return;
						}
						InventorySelector.instance.data.amount += slot.data.amount;
						slot.data = null;
					}
					CraftingInventoryManager.instance.CycleInputs();
					CraftingInventoryManager.instance.CheckRecipe();
				}
			};
		}
	}

	private void Start()
	{
		instance = this;
	}
}
