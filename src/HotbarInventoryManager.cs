/*
 * Runs the always-visible 8-cell hotbar and its selected index. The hotbar cells mirror the
 * standard inventory's lower-row cells of the same index, so changes are written to
 * StandardLowerInventorySlot.instances and the standard inventory is re-rendered. Update moves the
 * selection with bracket keys, the scroll wheel or number keys, and drops the selected item on Q.
 * RenderHighlight then moves the highlight, refreshes the hand display and sets the tooltip. The
 * public accessors read, reduce, wear or clear the selected stack.
 */
using System.Collections.Generic;
using UnityEngine;

public class HotbarInventoryManager : InventoryManager
{
	public Transform highlight;

	public Sprite overrideSlotTexture;

	public ItemDisplay handDisplay;

	/// <summary>
	/// Index of the selected hotbar cell, kept within 0..slots.Count-1 by the wrap checks in
	/// Update.
	/// </summary>
	private int indexPointer;

	public static List<HotbarInventorySlot> slots = new List<HotbarInventorySlot>();

	public static HotbarInventoryManager instance;

	public override Inventory inventory
	{
		get
		{
			Inventory result = default(Inventory);
			result.spacing = new Vector2(4f, 4f);
			result.slotSize = new Vector2(32f, 32f);
			result.gridSize = new Vector2(8f, 1f);
			result.textureSize = new Vector2(30f, 30f);
			result.fontSize = 10;
			result.fontAlignment = TextAnchor.LowerCenter;
			result.slots = new char[8] { 'H', 'H', 'H', 'H', 'H', 'H', 'H', 'H' };
			return result;
		}
	}

	public override void SetSlotTypes()
	{
		AddSlot('H', typeof(HotbarInventorySlot));
	}

	public override void OnInventoryClose()
	{
	}

	public override void OnRender()
	{
	}

	public override void OnAwake()
	{
		instance = this;
	}

	public override void OnStart()
	{
	}

	public override void OnLateStart()
	{
		rootObject.SetActive(true);
		// RenderHighlight indexes slots, which fills only as each HotbarInventorySlot runs Start,
		// so the first call is deferred by 0.2 s.
		Invoke("RenderHighlight", 0.2f);
	}

	private void Update()
	{
		if (Cursor.visible)
		{
			return;
		}
		// Scrolling up or pressing '[' moves left and wraps: from 0 it goes to slots.Count-1,
		// which is 7 with eight cells.
		if (Input.GetKeyDown(KeyCode.LeftBracket) || Input.GetAxis("Mouse ScrollWheel") > 0f)
		{
			indexPointer--;
			if (indexPointer < 0)
			{
				indexPointer = slots.Count - 1;
			}
			if (indexPointer > slots.Count - 1)
			{
				indexPointer = 0;
			}
			RenderHighlight();
		}
		else if (Input.GetKeyDown(KeyCode.RightBracket) || Input.GetAxis("Mouse ScrollWheel") < 0f)
		{
			indexPointer++;
			if (indexPointer < 0)
			{
				indexPointer = slots.Count - 1;
			}
			if (indexPointer > slots.Count - 1)
			{
				indexPointer = 0;
			}
			RenderHighlight();
		}
		// Number keys 1 to 8 select cells 0 to 7 directly.
		if (Input.GetKeyDown(KeyCode.Alpha1))
		{
			indexPointer = 0;
			RenderHighlight();
		}
		if (Input.GetKeyDown(KeyCode.Alpha2))
		{
			indexPointer = 1;
			RenderHighlight();
		}
		if (Input.GetKeyDown(KeyCode.Alpha3))
		{
			indexPointer = 2;
			RenderHighlight();
		}
		if (Input.GetKeyDown(KeyCode.Alpha4))
		{
			indexPointer = 3;
			RenderHighlight();
		}
		if (Input.GetKeyDown(KeyCode.Alpha5))
		{
			indexPointer = 4;
			RenderHighlight();
		}
		if (Input.GetKeyDown(KeyCode.Alpha6))
		{
			indexPointer = 5;
			RenderHighlight();
		}
		if (Input.GetKeyDown(KeyCode.Alpha7))
		{
			indexPointer = 6;
			RenderHighlight();
		}
		if (Input.GetKeyDown(KeyCode.Alpha8))
		{
			indexPointer = 7;
			RenderHighlight();
		}
		if (Input.GetKeyDown(KeyCode.Q))
		{
			if (GetSelected() != null)
			{
				// The selected item is thrown from the head along its facing, and the cell is then
				// cleared.
				EffectManager.SpawnFloatingItem(PlayerRef.head.position, GetSelected(), PlayerRef.head.forward * 4f, 2f);
				ClearSelected();
			}
		}
	}

	private void RenderHighlight()
	{
		highlight.position = slots[indexPointer].gameObject.transform.position;
		handDisplay.Render(GetSelected());
		HotbarTooltip.instance.Set(highlight.transform.position, GetSelectedName());
	}

	/// <summary>
	/// Blocks take their name from the block registry by Id, and other items use their own Name. An
	/// empty cell gives "", which makes HotbarTooltip hide.
	/// </summary>
	public string GetSelectedName()
	{
		if (slots[indexPointer].data == null)
		{
			return "";
		}
		if (slots[indexPointer].data.IsBlock)
		{
			return Qublock.Data.Blocks.Argosy.Get(slots[indexPointer].data.Id).Name;
		}
		return slots[indexPointer].data.Name;
	}

	/// <summary>
	/// Returns the block Id to place, or -1 when the cell is empty or holds a non-block item.
	/// </summary>
	public int GetPlacingId()
	{
		if (slots[indexPointer].data == null)
		{
			return -1;
		}
		if (!slots[indexPointer].data.IsBlock)
		{
			return -1;
		}
		return slots[indexPointer].data.Id;
	}

	/// <summary>
	/// Only block stacks are reduced. Three blocks lowered by 1 leave 2, and reaching 0 or below
	/// empties the matching lower-row cell.
	/// </summary>
	public void LowerSelected(int amount)
	{
		if (slots[indexPointer].data == null)
		{
			return;
		}
		if (!slots[indexPointer].data.IsBlock)
		{
			return;
		}
		slots[indexPointer].data.amount -= amount;
		if (slots[indexPointer].data.amount <= 0)
		{
			// The hotbar cell only mirrors its lower-row cell, so the lower cell is cleared. This
			// relies on the order of instances matching the hotbar order.
			StandardLowerInventorySlot.instances[indexPointer].data = null;
		}
		StandardInventoryManager.instance.Render();
		handDisplay.Render(GetSelected());
	}

	/// <summary>
	/// Same as LowerSelected, but it applies only to non-block items.
	/// </summary>
	public void LowerItem(int amount)
	{
		if (slots[indexPointer].data == null)
		{
			return;
		}
		if (slots[indexPointer].data.IsBlock)
		{
			return;
		}
		slots[indexPointer].data.amount -= amount;
		if (slots[indexPointer].data.amount <= 0)
		{
			StandardLowerInventorySlot.instances[indexPointer].data = null;
		}
		StandardInventoryManager.instance.Render();
		handDisplay.Render(GetSelected());
	}

	public ItemBase GetSelected()
	{
		return slots[indexPointer].data;
	}

	/// <summary>
	/// Never returns less than 1: an empty cell, a block or an item with Damage under 1 all give 1.
	/// </summary>
	public float GetSelectedDamage()
	{
		if (slots[indexPointer].isEmpty)
		{
			return 1f;
		}
		if (slots[indexPointer].data.IsBlock)
		{
			return 1f;
		}
		if (slots[indexPointer].data.Damage < 1f)
		{
			return 1f;
		}
		return slots[indexPointer].data.Damage;
	}

	public void ClearSelected()
	{
		StandardLowerInventorySlot.instances[indexPointer].data = null;
		StandardInventoryManager.instance.Render();
		handDisplay.Render(GetSelected());
	}

	public void DamageItem(int amount)
	{
		// Only non-block items with a nonzero original durability wear down, and reaching 0
		// removes the item.
		if (slots[indexPointer].data != null && !slots[indexPointer].data.IsBlock && slots[indexPointer].data.durabOriginal > 0)
		{
			int remaining = slots[indexPointer].data.durabCurrent - amount;
			if (remaining <= 0)
			{
				ClearSelected();
			}
			else
			{
				slots[indexPointer].data.durabCurrent = (ushort)remaining;
				// percent is remaining over original durability, so 30 of 60 gives 0.5.
				slots[indexPointer].data.percent = (float)slots[indexPointer].data.durabCurrent / (float)slots[indexPointer].data.durabOriginal;
			}
		}
	}
}
