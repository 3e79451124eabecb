/*
 * Runs the player's own inventory: four 'A' armor cells, a 2x2 'C' crafting grid with one 'O'
 * output, and 32 main slots made of 24 'M' and 8 'L' cells. Add and AddInverse fill the main slots
 * from opposite ends, first topping up matching stacks and then using empty slots. Any remainder
 * is dropped in front of the player. GetData and SetData turn the main slots into a compressed
 * length-prefixed buffer and back, which the crafting and furnace screens use to mirror this
 * inventory. Closing returns the crafting inputs and clears the output.
 */
using System;
using System.Collections.Generic;
using Bratevan.Compression;
using UnityEngine;

public class StandardInventoryManager : InventoryManager
{
	public static List<InventorySlot> mainSlots = new List<InventorySlot>();

	public static List<StandardCraftingInventorySlot> inputSlots = new List<StandardCraftingInventorySlot>();

	public static StandardInventoryManager instance;

	public override Inventory inventory
	{
		get
		{
			Inventory result = default(Inventory);
			result.spacing = new Vector2(4f, 4f);
			result.slotSize = new Vector2(32f, 32f);
			result.gridSize = new Vector2(8f, 9f);
			result.textureSize = new Vector2(30f, 30f);
			result.fontSize = 10;
			result.fontAlignment = TextAnchor.LowerCenter;
			// Read row-major on the 8x9 grid. 'M' and 'L' cells both join mainSlots, and the 8 'L'
			// cells also feed the hotbar.
			result.slots = new char[72]
			{
				'A', ' ', ' ', ' ', ' ', ' ', ' ', ' ', 'A', ' ',
				' ', 'C', 'C', ' ', ' ', ' ', 'A', ' ', ' ', 'C',
				'C', ' ', 'O', ' ', 'A', ' ', ' ', ' ', ' ', ' ',
				' ', ' ', 'M', 'M', 'M', 'M', 'M', 'M', 'M', 'M',
				'M', 'M', 'M', 'M', 'M', 'M', 'M', 'M', 'M', 'M',
				'M', 'M', 'M', 'M', 'M', 'M', ' ', ' ', ' ', ' ', ' ', ' ',
				' ', ' ', 'L', 'L', 'L', 'L', 'L', 'L', 'L', 'L'
			};
			return result;
		}
	}

	public override bool IsFull()
	{
		foreach (InventorySlot mainSlot in mainSlots)
		{
			if (mainSlot.isEmpty)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Full only when no main slot is empty and none of them can merge item.
	/// </summary>
	public override bool IsFull(ItemBase item)
	{
		foreach (InventorySlot mainSlot in mainSlots)
		{
			if (mainSlot.isEmpty)
			{
				return false;
			}
		}
		foreach (InventorySlot mainSlot in mainSlots)
		{
			if (mainSlot.CanMerge(item))
			{
				return false;
			}
		}
		return true;
	}

	public override void Add(ItemBase item)
	{
		// The first pass only tops up existing stacks, so an item goes onto a matching stack
		// before it takes an empty slot. item becomes whatever Merge hands back, and the loop
		// stops once that is null.
		foreach (InventorySlot mainSlot in mainSlots)
		{
			if (item == null)
			{
				break;
			}
			if (!mainSlot.isEmpty && mainSlot.CanMerge(item))
			{
				item = mainSlot.Merge(item);
			}
		}
		foreach (InventorySlot mainSlot in mainSlots)
		{
			if (item == null)
			{
				break;
			}
			if (mainSlot.isEmpty)
			{
				mainSlot.data = item;
				item = null;
			}
			else if (mainSlot.CanMerge(item))
			{
				item = mainSlot.Merge(item);
			}
		}
		// Whatever did not fit is thrown from the player's head rather than lost.
		if (item != null)
		{
			EffectManager.SpawnFloatingItem(PlayerRef.head.position, item, PlayerRef.head.forward * 4f, 2f);
		}
		Render();
	}

	public override void AddInverse(ItemBase item)
	{
		// Same two passes as Add, but running from the last main slot backwards, so returned items
		// fill from the end.
		for (int i = mainSlots.Count - 1; i >= 0; i--)
		{
			InventorySlot inventorySlot = mainSlots[i];
			if (item == null)
			{
				break;
			}
			if (!inventorySlot.isEmpty && inventorySlot.CanMerge(item))
			{
				item = inventorySlot.Merge(item);
			}
		}
		for (int i = mainSlots.Count - 1; i >= 0; i--)
		{
			InventorySlot inventorySlot = mainSlots[i];
			if (item == null)
			{
				break;
			}
			if (inventorySlot.isEmpty)
			{
				inventorySlot.data = item;
				item = null;
			}
			else if (inventorySlot.CanMerge(item))
			{
				item = inventorySlot.Merge(item);
			}
		}
		if (item != null)
		{
			EffectManager.SpawnFloatingItem(PlayerRef.head.position, item, PlayerRef.head.forward * 4f, 2f);
		}
		Render();
	}

	public override void SetSlotTypes()
	{
		AddSlot('A', typeof(StandardArmorInventorySlot));
		AddSlot('C', typeof(StandardCraftingInventorySlot));
		AddSlot('O', typeof(StandardOutputInventorySlot));
		AddSlot('M', typeof(StandardMainInventorySlot));
		AddSlot('L', typeof(StandardLowerInventorySlot));
	}

	public override void OnInventoryClose()
	{
		// Inputs go back through AddInverse. The output is then dropped, since it only previews
		// CheckRecipe's result.
		foreach (StandardCraftingInventorySlot inputSlot in inputSlots)
		{
			instance.AddInverse(inputSlot.data);
			inputSlot.data = null;
		}
		StandardOutputInventorySlot.instance.data = null;
		Render();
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

	public void CheckRecipe()
	{
		List<ItemBase> list = new List<ItemBase>();
		foreach (StandardCraftingInventorySlot inputSlot in inputSlots)
		{
			list.Add(inputSlot.data);
		}
		// Inputs are passed to the 2x2 matcher in slot registration order.
		StandardOutputInventorySlot.instance.data = CraftingEngine.Process2x2(list.ToArray());
		Render();
	}

	/// <summary>
	/// Called after a result is taken, this consumes one from each non-empty input, and a stack of
	/// 1 is emptied.
	/// </summary>
	public void CycleInputs()
	{
		foreach (StandardCraftingInventorySlot inputSlot in inputSlots)
		{
			if (!inputSlot.isEmpty)
			{
				if (inputSlot.data.amount <= 1)
				{
					inputSlot.data = null;
				}
				else
				{
					inputSlot.data.amount--;
				}
			}
		}
		Render();
	}

	/// <summary>
	/// Each main slot writes a 2-byte length in BitConverter byte order, then its item bytes, with
	/// empty slots writing length 0. The whole buffer is GZip-compressed. One 5-byte item followed
	/// by an empty slot gives 7 + 2 = 9 bytes before compression.
	/// </summary>
	public byte[] GetData()
	{
		List<byte> list = new List<byte>();
		for (int i = 0; i < mainSlots.Count; i++)
		{
			byte[] itemBytes = new byte[0];
			if (mainSlots[i].data != null)
			{
				itemBytes = mainSlots[i].data.Serialize();
			}
			byte[] bytes = BitConverter.GetBytes((ushort)itemBytes.Length);
			for (int j = 0; j < bytes.Length; j++)
			{
				list.Add(bytes[j]);
			}
			for (int k = 0; k < itemBytes.Length; k++)
			{
				list.Add(itemBytes[k]);
			}
		}
		return GZipCompression.Compress(list.ToArray());
	}

	/// <summary>
	/// Reverses GetData: records are read in order and assigned to mainSlots by position, and a
	/// zero length leaves the slot null. The data must not hold more records than there are main
	/// slots.
	/// </summary>
	public void SetData(byte[] data)
	{
		data = GZipCompression.Decompress(data);
		int offset = 0;
		int slotIndex = 0;
		while (offset < data.Length)
		{
			ushort length = BitConverter.ToUInt16(data, offset);
			offset += 2;
			byte[] itemBytes = new byte[length];
			Buffer.BlockCopy(data, offset, itemBytes, 0, length);
			offset += length;
			ItemBase itemBase = new ItemBase();
			if (itemBytes.Length == 0)
			{
				itemBase = null;
			}
			else
			{
				itemBase.Deserialize(itemBytes);
			}
			mainSlots[slotIndex].data = itemBase;
			slotIndex++;
		}
		Render();
	}
}
