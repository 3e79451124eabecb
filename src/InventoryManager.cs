using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of the inventory screens. Awake builds one slot object per letter of inventory.slots under
/// rootObject, in row-major order, each named after this object and its cell index (for example
/// "Standard 40") and holding the slot class registered for its letter, an Image, an amount Text
/// and a child with the item's Image. rootObject (the panel shown and hidden) must be set before Awake; without one the grid goes
/// under this object. Subclasses use the On* hooks instead of the Unity messages.
/// </summary>
public class InventoryManager : MonoBehaviour
{
    public GameObject rootObject;

    private readonly Dictionary<char, Type> slotTypes = new Dictionary<char, Type>();

    private readonly List<InventorySlot> slots = new List<InventorySlot>();

    public virtual Inventory inventory => default(Inventory);

    public virtual void SetSlotTypes()
    {
    }

    public virtual void OnAwake()
    {
    }

    public virtual void OnStart()
    {
    }

    public virtual void OnLateStart()
    {
    }

    public virtual void OnRender()
    {
    }

    public virtual void OnInventoryOpen()
    {
    }

    public virtual void OnInventoryClose()
    {
    }

    public void AddSlot(char key, Type slotType)
    {
        slotTypes[key] = slotType;
    }

    protected void Awake()
    {
        SetSlotTypes();
        OnAwake();

        Inventory layout = inventory;
        if (layout.slots == null)
            return;
        int columns = Math.Max(1, (int)layout.gridSize.x);
        if (rootObject == null)
            rootObject = gameObject;
        Transform parent = rootObject.transform;
        for (int i = 0; i < layout.slots.Length; i++)
        {
            char key = layout.slots[i];
            if (key == ' ')
                continue;
            GameObject cell = new GameObject(gameObject.name + " " + i);
            cell.transform.SetParent(parent);
            cell.transform.position = parent.position + new Vector3(
                (i % columns) * (layout.slotSize.x + layout.spacing.x),
                -(i / columns) * (layout.slotSize.y + layout.spacing.y), 0f);
            InventorySlot slot = (InventorySlot)cell.AddComponent(slotTypes[key]);
            slot.manager = this;
            cell.AddComponent<Image>();
            cell.AddComponent<Text>();
            GameObject icon = new GameObject(cell.name + " Item");
            icon.transform.SetParent(cell.transform);
            icon.transform.position = cell.transform.position;
            slot.icon = icon.AddComponent<Image>();
            slots.Add(slot);
        }
    }

    protected void Start()
    {
        OnStart();
        OnLateStart();
    }

    public void Render()
    {
        foreach (InventorySlot slot in slots)
            slot.Render();
        OnRender();
    }

    public void Focus()
    {
        Render();
        OnInventoryOpen();
    }

    /// <summary>
    /// Runs the screen's close hook first (it writes mirrored cells back), then returns the held
    /// stack to the player's inventory.
    /// </summary>
    public void OnClose()
    {
        OnInventoryClose();
        if (InventorySelector.instance != null && !InventorySelector.instance.isEmpty)
        {
            ItemBase held = InventorySelector.instance.data;
            InventorySelector.instance.data = null;
            StandardInventoryManager.instance.AddInverse(held);
        }
    }

    public void Clear()
    {
        foreach (InventorySlot slot in slots)
            slot.data = null;
        Render();
    }

    /// <summary>
    /// The default click. Left picks the stack up, puts the held stack down, merges it into a
    /// matching stack or swaps the two. Right picks up half the stack (the larger half), or puts
    /// one of the held stack down into an empty or matching cell.
    /// </summary>
    public void OnSlotClicked(InventorySlot slot, bool leftClicked)
    {
        InventorySelector selector = InventorySelector.instance;
        if (leftClicked)
        {
            if (selector.isEmpty)
            {
                selector.data = slot.data;
                slot.data = null;
            }
            else if (slot.isEmpty)
            {
                slot.data = selector.data;
                selector.data = null;
            }
            else if (slot.CanMerge(selector.data))
            {
                selector.data = slot.Merge(selector.data);
            }
            else
            {
                ItemBase swap = slot.data;
                slot.data = selector.data;
                selector.data = swap;
            }
        }
        else
        {
            if (selector.isEmpty)
            {
                if (!slot.isEmpty)
                {
                    int half = (slot.data.amount + 1) / 2;
                    selector.data = Split(slot.data, half);
                    if (slot.data.amount <= 0)
                        slot.data = null;
                }
            }
            else if (slot.isEmpty || slot.CanMerge(selector.data))
            {
                if (slot.isEmpty)
                    slot.data = Split(selector.data, 1);
                else
                {
                    slot.data.amount++;
                    selector.data.amount--;
                }
                if (selector.data.amount <= 0)
                    selector.data = null;
            }
        }
        Render();
    }

    public virtual bool IsFull()
    {
        foreach (InventorySlot slot in slots)
        {
            if (slot.isEmpty)
                return false;
        }
        return true;
    }

    public virtual bool IsFull(ItemBase item)
    {
        return IsFull(slots, item);
    }

    /// <summary>
    /// True when no cell is empty and none can take more of item.
    /// </summary>
    protected static bool IsFull(IReadOnlyList<InventorySlot> cells, ItemBase item)
    {
        foreach (InventorySlot slot in cells)
        {
            if (slot.isEmpty || slot.CanMerge(item))
                return false;
        }
        return true;
    }

    /// <summary>
    /// Tops up matching stacks, then fills empty cells; what does not fit stays in item.
    /// </summary>
    public virtual void Add(ItemBase item)
    {
        Fill(slots, item, false);
        Render();
    }

    public virtual void AddInverse(ItemBase item)
    {
        Fill(slots, item, true);
        Render();
    }

    /// <summary>
    /// Puts item into cells (from the last one when inverse): matching stacks first, then empty
    /// cells. Returns what is left, or null.
    /// </summary>
    protected static ItemBase Fill(IReadOnlyList<InventorySlot> cells, ItemBase item, bool inverse)
    {
        for (int pass = 0; pass < 2; pass++)
        {
            for (int n = 0; n < cells.Count; n++)
            {
                if (item == null)
                    return null;
                InventorySlot cell = cells[inverse ? cells.Count - 1 - n : n];
                if (!cell.isEmpty && cell.CanMerge(item))
                    item = cell.Merge(item);
                else if (pass == 1 && cell.isEmpty)
                {
                    cell.data = item;
                    item = null;
                }
            }
        }
        return item;
    }

    /// <summary>
    /// Takes count items off item into a new stack of the same kind.
    /// </summary>
    private static ItemBase Split(ItemBase item, int count)
    {
        ItemBase part = new ItemBase();
        item.CopyValuesTo(part);
        part.amount = count;
        item.amount -= count;
        return part;
    }
}
