/*
 * A display-only hotbar cell. It is not interactable, ignores clicks, uses the manager's override
 * sprite and registers in the static list that lower-row cells write into.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HotbarInventorySlot : InventorySlot
{
	public override Action<InventorySlot, bool> onSlotClick
	{
		get
		{
			return delegate
			{
			};
		}
	}

	public override bool Interactable => false;

	private void Start()
	{
		HotbarInventoryManager.slots.Add(this);
		GetComponent<Image>().sprite = HotbarInventoryManager.instance.overrideSlotTexture;
	}

	private void OnDestroy()
	{
		HotbarInventoryManager.slots.Remove(this);
	}
}
