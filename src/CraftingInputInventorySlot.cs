/*
 * A 3x3 crafting input cell: it registers in the crafting manager's static input list while it
 * exists and recomputes the recipe preview after every click.
 */
using System;
using UnityEngine;

public class CraftingInputInventorySlot : InventorySlot
{
	public override Action<InventorySlot, bool> onSlotClick
	{
		get
		{
			return delegate(InventorySlot slot, bool leftClicked)
			{
				manager.OnSlotClicked(this, leftClicked);
				CraftingInventoryManager.instance.CheckRecipe();
			};
		}
	}

	private void Start()
	{
		CraftingInventoryManager.inputSlots.Add(this);
	}

	private void OnDestroy()
	{
		CraftingInventoryManager.inputSlots.Remove(this);
	}
}
