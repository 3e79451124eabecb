using System;
using UnityEngine;

/// <summary>
/// Chest slot. A shift-click hands its item to ChestInventoryManager.InventoryAdd.
/// </summary>
public class ChestInventorySlot : InventorySlot
{
    public override Action<InventorySlot, bool> onSlotClick
    {
        get
        {
            return (slot, leftClicked) =>
            {
                // The transfer returns early if the slot is empty or either full check fails. On
                // success the slot is cleared and redrawn before the normal click runs.
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (slot.isEmpty)
                        return;

                    if (InventorySelector.instance.isFull)
                        return;

                   if(ChestInventoryManager.InventoryIsFull(slot.data))
                        return;

                    ChestInventoryManager.InventoryAdd(slot.data);

                    slot.data = null;
                    manager.Render();
                }

                manager.OnSlotClicked(this, leftClicked);
            };
        }
    }

    void Start()
    {
        // Stays in chestSlots from Start until OnDestroy.
        ChestInventoryManager.chestSlots.Add(this);
    }

    void OnDestroy()
    {
        ChestInventoryManager.chestSlots.Remove(this);
    }
}
