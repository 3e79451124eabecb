/*
 * Exercises the inventory and crafting-table windows by seeding slots directly and then replaying
 * clicks and keys on named cells. Each test reads the named cells, the stack held in
 * InventorySelector and the totals from Count, so it checks both where items sit and that none are
 * lost when a window closes.
 */
using System;
using Qublock.Core;
using UnityEngine;
using Xunit;
using static Scene;

public class CraftTests : InWorld
{
    /// <summary>
    /// Writes the slot directly, then calls Render so the window shows the seeded stack before any
    /// click.
    /// </summary>
    static void Give(int index, ItemBase item)
    {
        StandardInventoryManager.mainSlots[index].data = item;
        StandardInventoryManager.instance.Render();
    }

    [Fact]
    public void OakLogsInTheGridGiveFourPlanks()
    {
        Give(0, new BlockItem(11, 2));
        Line("key E");
        Line("click Standard 32");
        Line("click Standard 11");
        Assert.Equal(15, Slot("Standard 22").data.Id);
        Line("click Standard 22");
        Assert.Equal(15, InventorySelector.instance.data.Id);
        Assert.Equal(4, InventorySelector.instance.data.amount);
        // Two items went into cell 11 and one craft used one, so 1 is left and cell 22 still
        // offers the result.
        Assert.Equal(1, Slot("Standard 11").data.amount);
        Assert.Equal(15, Slot("Standard 22").data.Id);
    }

    [Fact]
    public void TheCraftingTableMakesAFurnaceAndHandsTheRestBack()
    {
        Give(0, new BlockItem(4, 16));
        World.EditBlockRemote(0, 69, 1, 8);
        Line("look 60 0");
        Line("hold Mouse1");
        Line("release Mouse1");
        Assert.True(CraftingInventoryManager.instance.rootObject.activeSelf);

        Line("click Crafting 32");
        foreach (int cell in new int[] { 2, 3, 4, 10, 12, 18, 19, 20 })
        {
            Line("rclick Crafting " + cell);
            Line("rclick Crafting " + cell);
        }
        Assert.Equal(9, Slot("Crafting 14").data.Id);
        Line("click Crafting 14");
        Line("key E");
        // The eight cells around cell 11 use one of the 16 each, so closing the window hands back
        // the other 8 along with the one id 9 result.
        Assert.Equal(8, Count(4));
        Assert.Equal(1, Count(9));
    }

    [Fact]
    public void ClicksSwapStacksAndTakeHalf()
    {
        Give(0, new BlockItem(15, 10));
        Give(1, new BlockItem(4, 5));
        Line("key E");
        Line("click Standard 32");
        Line("click Standard 33");
        Assert.Equal(15, Slot("Standard 33").data.Id);
        Assert.Equal(4, InventorySelector.instance.data.Id);
        Line("click Standard 32");
        Assert.True(InventorySelector.instance.isEmpty);
        // A right click on the 10-stack splits it: 5 stay in cell 33 and 5 go to the selector.
        Line("rclick Standard 33");
        Assert.Equal(5, Slot("Standard 33").data.amount);
        Assert.Equal(5, InventorySelector.instance.data.amount);
    }

    [Fact]
    public void ClosingTheInventoryReturnsTheGrid()
    {
        Give(0, new BlockItem(15, 4));
        Line("key E");
        Line("click Standard 32");
        Line("click Standard 11");
        Line("key E");
        Assert.All(StandardInventoryManager.inputSlots, slot => Assert.Null(slot.data));
        Assert.Equal(4, Count(15));
    }
}
