using System;
using System.Collections.Generic;
using BlitzBit;
using Bratevan.Compression;
using UnityEngine;

/// <summary>
/// Chest screen: 3 rows of 8 chest cells ('C') above the same mirrored inventory cells ('L') as the
/// furnace screen. Load fills both; closing writes the mirror back to the inventory and sends the
/// chest cells to the server as message Packet.ChestSave. The chest data is the record format of
/// StandardInventoryManager.GetData: per cell a ushort length and the item bytes, compressed.
/// </summary>
public class ChestInventoryManager : InventoryManager
{
    public static List<ChestInventorySlot> chestSlots = new List<ChestInventorySlot>();

    public static List<ChestStandardInventorySlot> standardSlots = new List<ChestStandardInventorySlot>();

    public static ChestInventoryManager instance;

    private int x;

    private int y;

    private int z;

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
            // Row-major 8x9 layout: 'C' chest cells, 'L' mirrored inventory (main rows, then the
            // lower row), so the 'L' order matches StandardInventoryManager.mainSlots.
            result.slots = new char[72]
            {
                'C', 'C', 'C', 'C', 'C', 'C', 'C', 'C',
                'C', 'C', 'C', 'C', 'C', 'C', 'C', 'C',
                'C', 'C', 'C', 'C', 'C', 'C', 'C', 'C',
                ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ',
                'L', 'L', 'L', 'L', 'L', 'L', 'L', 'L',
                'L', 'L', 'L', 'L', 'L', 'L', 'L', 'L',
                'L', 'L', 'L', 'L', 'L', 'L', 'L', 'L',
                ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ',
                'L', 'L', 'L', 'L', 'L', 'L', 'L', 'L'
            };
            return result;
        }
    }

    public override void SetSlotTypes()
    {
        AddSlot('C', typeof(ChestInventorySlot));
        AddSlot('L', typeof(ChestStandardInventorySlot));
    }

    public override void OnAwake()
    {
        instance = this;
    }

    public override void OnInventoryClose()
    {
        // The mirror goes back first, then the chest cells are saved at the chest's position.
        StandardInventoryManager.instance.SetData(Pack(standardSlots));
        BlitPacket blitPacket = new BlitPacket();
        blitPacket.Append(x);
        blitPacket.Append(y);
        blitPacket.Append(z);
        blitPacket.Append(Pack(chestSlots));
        Network.tcpClient.Send(Packet.ChestSave, blitPacket.ToArray());
    }

    /// <summary>
    /// Opens the chest at x, y, z with its data (empty for a new chest) and mirrors the inventory.
    /// </summary>
    public void Load(int x, int y, int z, byte[] data)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        foreach (ChestInventorySlot slot in chestSlots)
            slot.data = null;
        if (data != null && data.Length != 0)
            Unpack(data, chestSlots);
        Unpack(StandardInventoryManager.instance.GetData(), standardSlots);
        Render();
    }

    public static bool InventoryIsFull(ItemBase item)
    {
        return IsFull(standardSlots, item);
    }

    public static bool ChestIsFull(ItemBase item)
    {
        return IsFull(chestSlots, item);
    }

    /// <summary>
    /// Moves item into the chest cells and returns what does not fit, or null.
    /// </summary>
    public static ItemBase ChestAdd(ItemBase item)
    {
        return Fill(chestSlots, item, false);
    }

    /// <summary>
    /// Moves item into the mirrored inventory cells and returns what does not fit, or null.
    /// </summary>
    public static ItemBase InventoryAdd(ItemBase item)
    {
        return Fill(standardSlots, item, false);
    }

    private static byte[] Pack(IReadOnlyList<InventorySlot> cells)
    {
        List<byte> list = new List<byte>();
        foreach (InventorySlot cell in cells)
        {
            byte[] itemBytes = cell.data == null ? new byte[0] : cell.data.Serialize();
            list.AddRange(BitConverter.GetBytes((ushort)itemBytes.Length));
            list.AddRange(itemBytes);
        }
        return GZipCompression.Compress(list.ToArray());
    }

    private static void Unpack(byte[] data, IReadOnlyList<InventorySlot> cells)
    {
        data = GZipCompression.Decompress(data);
        int offset = 0;
        for (int i = 0; offset < data.Length && i < cells.Count; i++)
        {
            ushort length = BitConverter.ToUInt16(data, offset);
            offset += 2;
            ItemBase item = null;
            if (length != 0)
            {
                byte[] itemBytes = new byte[length];
                Buffer.BlockCopy(data, offset, itemBytes, 0, length);
                item = new ItemBase();
                item.Deserialize(itemBytes);
            }
            offset += length;
            cells[i].data = item;
        }
    }
}
