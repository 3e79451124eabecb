/*
 * Drives the crafting-table screen: nine 'C' input cells, one 'O' output cell and 32 'L' cells
 * that mirror the player's main inventory. On open, Mimic_Fetch decodes the standard inventory's
 * serialized main slots into the 'L' cells, and on close Mimic_Push writes them back before the
 * inputs are returned. CheckRecipe recomputes the output from the inputs after each change, and
 * CycleInputs consumes one of each input when a result is taken. The slot lists are static and are
 * filled by the slots themselves in Start and OnDestroy.
 */
using System;
using System.Collections.Generic;
using Bratevan.Compression;
using UnityEngine;

public class CraftingInventoryManager : InventoryManager
{
	public static List<CraftingInputInventorySlot> inputSlots = new List<CraftingInputInventorySlot>();

	public static List<CraftingStandardInventorySlot> standardSlots = new List<CraftingStandardInventorySlot>();

	public static CraftingInventoryManager instance;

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
			// Read row-major on the 8x9 grid (72 cells). Each letter picks the slot type bound in
			// SetSlotTypes, and a space leaves the cell empty. The 32 'L' cells pair by index with
			// the standard inventory's 32 main slots.
			result.slots = new char[72]
			{
				' ', ' ', 'C', 'C', 'C', ' ', ' ', ' ', ' ', ' ',
				'C', 'C', 'C', ' ', 'O', ' ', ' ', ' ', 'C', 'C',
				'C', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ',
				' ', ' ', 'L', 'L', 'L', 'L', 'L', 'L', 'L', 'L',
				'L', 'L', 'L', 'L', 'L', 'L', 'L', 'L', 'L', 'L',
				'L', 'L', 'L', 'L', 'L', 'L', ' ', ' ', ' ', ' ', ' ', ' ',
				' ', ' ', 'L', 'L', 'L', 'L', 'L', 'L', 'L', 'L'
			};
			return result;
		}
	}

	public override void SetSlotTypes()
	{
		AddSlot('C', typeof(CraftingInputInventorySlot));
		AddSlot('O', typeof(CraftingOutputInventorySlot));
		AddSlot('L', typeof(CraftingStandardInventorySlot));
	}

	public override void OnInventoryClose()
	{
		// Push first. SetData overwrites the standard main slots, so inputs returned before it
		// would be overwritten by the mirror's older contents.
		Mimic_Push();
		foreach (CraftingInputInventorySlot inputSlot in inputSlots)
		{
			StandardInventoryManager.instance.AddInverse(inputSlot.data);
			inputSlot.data = null;
		}
		// The output only holds the preview CheckRecipe derives from the inputs, so clearing it
		// after the inputs are returned loses no items.
		CraftingOutputInventorySlot.instance.data = null;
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

	public override void OnInventoryOpen()
	{
		Mimic_Fetch();
	}

	public void CheckRecipe()
	{
		List<ItemBase> list = new List<ItemBase>();
		foreach (CraftingInputInventorySlot inputSlot in inputSlots)
		{
			list.Add(inputSlot.data);
		}
		// Inputs are passed in the order the slots registered, so that order decides which grid
		// position each entry stands for.
		CraftingOutputInventorySlot.instance.data = CraftingEngine.Process3x3(list.ToArray());
		Render();
	}

	public void CycleInputs()
	{
		foreach (CraftingInputInventorySlot inputSlot in inputSlots)
		{
			if (!inputSlot.isEmpty)
			{
				// A stack of one is used up entirely, so the slot is emptied rather than left
				// holding zero.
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

	public void Mimic_Fetch()
	{
		byte[] data = StandardInventoryManager.instance.GetData();
		data = GZipCompression.Decompress(data);
		int offset = 0;
		int slotIndex = 0;
		while (offset < data.Length)
		{
			// Each record is a 2-byte length followed by that many item bytes, and length 0 means
			// an empty slot; a 5-byte item takes 7 bytes.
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
			standardSlots[slotIndex].data = itemBase;
			slotIndex++;
		}
		Render();
	}

	public void Mimic_Push()
	{
		List<byte> list = new List<byte>();
		for (int i = 0; i < standardSlots.Count; i++)
		{
			// Empty slots still write a zero length so positions stay aligned; 32 empty slots
			// encode to 64 bytes before compression.
			byte[] itemBytes = new byte[0];
			if (standardSlots[i].data != null)
			{
				itemBytes = standardSlots[i].data.Serialize();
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
		StandardInventoryManager.instance.SetData(GZipCompression.Compress(list.ToArray()));
	}
}
