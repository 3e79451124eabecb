/*
 * A 2x2 crafting input cell of the standard inventory. It registers in the manager's static input
 * list and recomputes the recipe preview after every click.
 */
using System;
using UnityEngine;

public class StandardCraftingInventorySlot : InventorySlot
{
	public override Action<InventorySlot, bool> onSlotClick
	{
		get
		{
			return delegate(InventorySlot slot, bool leftClicked)
			{
				manager.OnSlotClicked(this, leftClicked);
				StandardInventoryManager.instance.CheckRecipe();
			};
		}
	}

	private void Start()
	{
		StandardInventoryManager.inputSlots.Add(this);
	}

	private void OnDestroy()
	{
		StandardInventoryManager.inputSlots.Remove(this);
	}
}
