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
                // success the slot keeps only what did not fit and is redrawn, and the normal
                // click does not run, so that rest stays in the slot.
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (slot.isEmpty)
                        return;

                    if (InventorySelector.instance.isFull)
                        return;

                   if(ChestInventoryManager.InventoryIsFull(slot.data))
                        return;

                    slot.data = ChestInventoryManager.InventoryAdd(slot.data);
                    manager.Render();
                    return;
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
