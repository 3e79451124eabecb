/*
 * The standard inventory's bottom row. Each cell counts as a main slot and, when rendered, copies
 * its item into the hotbar cell with the same index, so the hotbar mirrors this row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StandardLowerInventorySlot : InventorySlot
{
	private static int globalRenderIndex = 0;

	public static List<StandardLowerInventorySlot> instances = new List<StandardLowerInventorySlot>();

	private int renderIndex;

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
		// Indices follow Start order, 0 to 7 for the eight cells. Destroying any cell resets the
		// counter, so a rebuilt row starts again at 0.
		renderIndex = globalRenderIndex++;
		instances.Add(this);
		StandardInventoryManager.mainSlots.Add(this);
	}

	private void OnDestroy()
	{
		globalRenderIndex = 0;
		instances.Remove(this);
		StandardInventoryManager.mainSlots.Remove(this);
	}

	public override void OnRender()
	{
		if (HotbarInventoryManager.slots.Count != 0)
		{
			HotbarInventoryManager.slots[renderIndex].data = data;
			HotbarInventoryManager.slots[renderIndex].Render();
		}
	}
}
