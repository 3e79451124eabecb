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
                // slot keeps only what did not fit and is redrawn, and the normal click does not
                // run, so that rest stays in the slot.
                if (Input.GetKey(KeyCode.LeftShift))
                {
                    if (slot.isEmpty)
                        return;

                    if (InventorySelector.instance.isFull)
                        return;

                    if (ChestInventoryManager.ChestIsFull(slot.data))
                        return;

                    slot.data = ChestInventoryManager.ChestAdd(slot.data);
                    manager.Render();
                    return;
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
