/*
 * Tests the game's rule code directly with no server: item serialization, crafting lookup, dig
 * times, furnace functions and the inventory's byte form. xUnit builds a new instance per test, so
 * each test runs after its own Scene.Load in the constructor. The checks compare the exact values
 * that the rule code gives for chosen item ids.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on, with the item and recipe tables filled as the engine fills them.
/// </summary>
public class RuleTests
{
    public RuleTests()
    {
        Scene.Load();
    }

    /// <summary>
    /// Reads the bytes back into a plain ItemBase, so the copy's kind and values come only from the
    /// bytes and not from the original's class.
    /// </summary>
    static ItemBase RoundTrip(ItemBase item)
    {
        ItemBase copy = new ItemBase();
        copy.Deserialize(item.Serialize());
        return copy;
    }

    [Fact]
    public void ItemBytesSurviveSerialization()
    {
        ItemBase planks = RoundTrip(new BlockItem(15, 12));
        Assert.True(planks.IsBlock);
        Assert.Equal(15, planks.Id);
        Assert.Equal(12, planks.amount);

        ItemBase pickaxe = new Pickaxe_Stone();
        pickaxe.durabCurrent = 100;
        ItemBase indexed = RoundTrip(pickaxe);
        Assert.True(indexed.IsThing);
        Assert.Equal(15, indexed.Id);
        Assert.Equal(100, indexed.durabCurrent);
        Assert.Equal("Stone Pickaxe", indexed.Name);

        // With StorageType 1 the copy keeps the changed name and StoneSharpness 5, and its Id
        // reads 0; with the default, the copy got Id 15 and the type's own name back.
        pickaxe.StorageType = 1;
        pickaxe.Name = "Old Pick";
        ItemBase whole = RoundTrip(pickaxe);
        Assert.Equal("Old Pick", whole.Name);
        Assert.Equal(5, whole.StoneSharpness);
        Assert.Equal(0, whole.Id);
    }

    [Fact]
    public void AnUnknownVersionLeavesTheItemUntouched()
    {
        byte[] data = new BlockItem(15, 3).Serialize();
        // Overwrites the first byte with 7, which the reader does not accept, so the item must
        // keep its own Id 4 and amount 1.
        data[0] = 7;
        ItemBase item = new BlockItem(4, 1);
        item.Deserialize(data);
        Assert.Equal(4, item.Id);
        Assert.Equal(1, item.amount);
    }

    [Fact]
    public void CraftingFindsRecipesByLayout()
    {
        // A lone item of Id 11 in any of the four cells gives 4 of Id 15, so the 2x2 lookup does
        // not depend on where a single item lies.
        for (int cell = 0; cell < 4; cell++)
        {
            ItemBase[] grid = new ItemBase[4];
            grid[cell] = new BlockItem(11, 1);
            ItemBase result = CraftingEngine.Process2x2(grid);
            Assert.Equal(15, result.Id);
            Assert.Equal(4, result.amount);
        }

        ItemBase plank = new BlockItem(15, 1), stick = new Stick().SetAmount(1);
        Assert.Equal("Wooden Pickaxe", CraftingEngine.Process3x3(new ItemBase[] { plank, plank, plank, null, stick, null, null, stick, null }).Name);
        // Swapping the first stick and the middle plank of the pickaxe layout gives null, so the
        // layout matters and not only the item counts.
        Assert.Null(CraftingEngine.Process3x3(new ItemBase[] { stick, plank, plank, null, plank, null, null, stick, null }));
        // Two items of Id 15 side by side match no 2x2 recipe.
        Assert.Null(CraftingEngine.Process2x2(new ItemBase[] { plank, plank, null, null }));
    }

    [Fact]
    public void DiggingStoneNeedsAPickaxe()
    {
        // Bare hands take 3 seconds on Id 6 and still collect it, while a stone pickaxe cuts this
        // to 0.5; Id 26 cannot be collected by hand.
        Assert.Equal(3f, DigValues.GetDigTime(null, 6));
        Assert.True(DigValues.ToolCanCollect(null, 6));
        Assert.Equal(0.5f, DigValues.GetDigTime(new Pickaxe_Stone(), 6));
        Assert.True(DigValues.ToolCanCollect(new Pickaxe_Stone(), 6));
        Assert.False(DigValues.ToolCanCollect(null, 26));
    }

    [Fact]
    public void FurnaceFunctionsByItemKind()
    {
        Assert.True(FurnaceFunctions.FuelIsGood(new BlockItem(15, 1)));
        Assert.Equal(1.2f, FurnaceFunctions.GetStrength(new BlockItem(15, 1)));
        Assert.Equal("Ingot_Iron", FurnaceFunctions.GetResult(new BlockItem(36, 1)).Name);
        Assert.True(FurnaceFunctions.FuelIsGood(new Coal()));
        // The stick and an empty ItemBase both give a result of Id 19, and the empty item has
        // strength 0 and is no fuel.
        Assert.Equal(19, FurnaceFunctions.GetResult(new Stick()).Id);
        ItemBase empty = new ItemBase();
        Assert.False(FurnaceFunctions.FuelIsGood(empty));
        Assert.Equal(0, FurnaceFunctions.GetStrength(empty));
        Assert.Equal(19, FurnaceFunctions.GetResult(empty).Id);
    }

    [Fact]
    public void InventoryDataRoundTrips()
    {
        StandardInventoryManager inventory = StandardInventoryManager.instance;
        StandardInventoryManager.mainSlots[0].data = new BlockItem(4, 64);
        StandardInventoryManager.mainSlots[5].data = new Pickaxe_Stone();
        // The bytes are taken before Clear, so SetData alone must rebuild slots 0 and 5, and slot
        // 1 must stay empty.
        byte[] data = inventory.GetData();
        inventory.Clear();
        Assert.Null(StandardInventoryManager.mainSlots[0].data);
        inventory.SetData(data);
        Assert.Equal(64, StandardInventoryManager.mainSlots[0].data.amount);
        Assert.Equal("Stone Pickaxe", StandardInventoryManager.mainSlots[5].data.Name);
        Assert.Null(StandardInventoryManager.mainSlots[1].data);
    }
}
