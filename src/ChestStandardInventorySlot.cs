using System;
using System.Collections.Generic;
using Qublock;
using UnityEngine;

/// <summary>
/// Slot registered in standardSlots. A shift-click hands its item to
/// ChestInventoryManager.ChestAdd.
/// </summary>
public class ChestStandardInventorySlot : InventorySlot
{
    public override Action<InventorySlot, bool> onSlotClick
    {
        get
        {
            return (slot, leftClicked) =>
            {
                // Returns early if the slot is empty or either full check fails. On success the
                // slot is cleared and redrawn, and the normal click handling still runs
                // afterwards.
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (slot.isEmpty)
                        return;

                    if (InventorySelector.instance.isFull)
                        return;

                    if (ChestInventoryManager.InventoryIsFull(slot.data))
                        return;

                    ChestInventoryManager.ChestAdd(slot.data);

                    slot.data = null;
                    manager.Render();
                }

                manager.OnSlotClicked(this, leftClicked);
            };
        }
    }

    void Start()
    {
        // Stays in standardSlots from Start until OnDestroy.
        ChestInventoryManager.standardSlots.Add(this);
    }

    void OnDestroy()
    {
        ChestInventoryManager.standardSlots.Remove(this);
    }
}
