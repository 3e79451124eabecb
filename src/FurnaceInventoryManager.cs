/*
 * Drives the furnace screen: one 'I' input, one 'O' output and one 'F' fuel cell, each held in a
 * static field, plus 32 'L' cells mirroring the player's main inventory. Opening decodes the
 * standard inventory's serialized main slots into the 'L' cells. Closing writes them back, then
 * sends the furnace's position and data through the TCP client. The static references are set and
 * cleared by the slots' own Start and OnDestroy.
 */
using System;
using System.Collections.Generic;
using BlitzBit;
using Bratevan.Compression;
using UnityEngine;

public class FurnaceInventoryManager : InventoryManager
{
	public static List<FurnaceStandardInventorySlot> standardSlots = new List<FurnaceStandardInventorySlot>();

	public static FurnaceInventoryManager instance;

	public static FurnaceInputInventorySlot inputSlot;

	public static FurnaceOutputInventorySlot outputSlot;

	public static FurnaceFuelInventorySlot fuelSlot;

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
			// Read row-major on the 8x9 grid, with letters mapped to slot types in SetSlotTypes.
			// The 32 'L' cells pair by index with the standard inventory's main slots.
			result.slots = new char[72]
			{
				' ', ' ', ' ', 'I', ' ', ' ', ' ', ' ', ' ', ' ',
				' ', ' ', ' ', 'O', ' ', ' ', ' ', ' ', ' ', 'F',
				' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ',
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
		AddSlot('I', typeof(FurnaceInputInventorySlot));
		AddSlot('O', typeof(FurnaceOutputInventorySlot));
		AddSlot('F', typeof(FurnaceFuelInventorySlot));
		AddSlot('L', typeof(FurnaceStandardInventorySlot));
	}

	public override void OnInventoryClose()
	{
		Mimic_Push();
		// The packet carries x, y, z and then the furnace data, and the receiving side has to read
		// them in that same order.
		BlitPacket blitPacket = new BlitPacket();
		blitPacket.Append(FurnaceManager.instance.x);
		blitPacket.Append(FurnaceManager.instance.y);
		blitPacket.Append(FurnaceManager.instance.z);
		blitPacket.Append(FurnaceManager.instance.GetData());
		Network.tcpClient.Send(31, blitPacket.ToArray());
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

	public void Mimic_Fetch()
	{
		byte[] data = StandardInventoryManager.instance.GetData();
		data = GZipCompression.Decompress(data);
		int offset = 0;
		int slotIndex = 0;
		while (offset < data.Length)
		{
			// Records are a 2-byte length followed by the item bytes, and a zero length leaves the
			// slot null.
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
			// Records pair with slots by position, so there must be at least as many 'L' cells as
			// records.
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
			// Every slot writes a record, an empty one as a bare zero length, so Mimic_Fetch can
			// match records to slots by position.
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
