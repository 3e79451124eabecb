/*
 * Smelts items over in-game time for the open furnace. FurnaceFunctions reads fuel and smelt data
 * by typeId, with 1 looking in the block table and 2 in ItemIndex. LoadData resets the fuel, input
 * and output slots and fills them from a byte blob that GetData writes back in the same layout.
 * Update compares the current Epoch time with the stored start stamp; each completed smelt uses
 * one fuel and one input, adds the result to output and restamps the start.
 */
using UnityEngine;

public static class FurnaceFunctions
{
    public static bool FuelIsGood(ItemBase input)
    {
        switch (input.typeId)
        {
            case 1: return Qublock.Data.Blocks.Argosy.Get(input.Id).IsFuel;
            case 2: return ItemIndex.Get(input.Id).IsFuel;
        }
        // Any other typeId counts as unusable fuel.
        return false;
    }

    public static float GetStrength(ItemBase input)
    {
        switch (input.typeId)
        {
            case 1: return Qublock.Data.Blocks.Argosy.Get(input.Id).FuelStrength;
            case 2: return ItemIndex.Get(input.Id).FuelStrength;
        }
        return 0;
    }

    public static ItemBase GetResult(ItemBase input)
    {
        switch (input.typeId)
        {
            case 1: return Qublock.Data.Blocks.Argosy.Get(input.Id).SmeltResult();
            case 2: return ItemIndex.Get(input.Id).SmeltResult();
        }
        // Unknown typeIds smelt into BlockItem(19), the same default as ItemData.SmeltResult.
        return new BlockItem(19);
    }
}

public class FurnaceManager : MonoBehaviour
{
    public static FurnaceManager instance;

    public UnityEngine.UI.Slider progressBar;
    public UnityEngine.UI.Slider fuelBar;

    /// <summary>
    /// Start stamp of the current smelt in Epoch units; Update measures elapsed time against
    /// inputDay × 1440 + inputTime.
    /// </summary>
    public float inputTime;
    public int inputDay;

    public int x;
    public int y;
    public int z;

    /// <summary>
    /// Smelts still owed after a long gap; Update performs one of them per frame.
    /// </summary>
    int finishCache = 0;
    public InventorySlot fuelSlot { get { return FurnaceInventoryManager.fuelSlot; } }
    public InventorySlot inputSlot { get { return FurnaceInventoryManager.inputSlot; } }
    public InventorySlot outputSlot { get { return FurnaceInventoryManager.outputSlot; } }

    /// <summary>
    /// Time per smelt is 42 divided by fuel strength, so strength 2 gives 21; a strength of 0 falls
    /// back to 42. The table is chosen by IsThing rather than typeId.
    /// </summary>
    float smeltTime
    {
        get
        {
            if (!fuelSlot.data.IsThing)
            {
                if (Qublock.Data.Blocks.Argosy.Get(fuelSlot.data.Id).FuelStrength != 0)
                    return 42 / Qublock.Data.Blocks.Argosy.Get(fuelSlot.data.Id).FuelStrength;
                else
                    return 42;
            }
            else
            {
                if (ItemIndex.Get(fuelSlot.data.Id).FuelStrength != 0)
                    return 42 / ItemIndex.Get(fuelSlot.data.Id).FuelStrength;
                else
                    return 42;
            }
        }
    }

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The slots are cleared and rendered before parsing, so null or empty data leaves an empty
    /// furnace with a zero stamp.
    /// </summary>
    public void LoadData(int x, int y, int z, byte[] data)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        fuelSlot.data = null;
        inputSlot.data = null;
        outputSlot.data = null;
        inputTime = 0;
        inputDay = 0;
        FurnaceInventoryManager.instance.Render();

        if (data == null)
            return;
        if (data.Length == 0)
            return;

        BufferSharp.BufferBuilder container = new BufferSharp.BufferBuilder(data);

        // Each slot is a UInt16 flag, and a flag of 1 is followed by the item bytes. The order is
        // fuel, input, output, then inputTime and inputDay, and it must match GetData.
        if (container.GetUInt16() == 1)
        {
            ItemBase item = new ItemBase();
            item.Deserialize(container.GetByteArray());
            fuelSlot.data = item;
        }
        if (container.GetUInt16() == 1)
        {
            ItemBase item = new ItemBase();
            item.Deserialize(container.GetByteArray());
            inputSlot.data = item;
        }
        if (container.GetUInt16() == 1)
        {
            ItemBase item = new ItemBase();
            item.Deserialize(container.GetByteArray());
            outputSlot.data = item;
        }
        inputTime = container.GetSingle();
        inputDay = container.GetInt32();
        FurnaceInventoryManager.instance.Render();
    }

    public byte[] GetData()
    {
        BufferSharp.BufferBuilder container = new BufferSharp.BufferBuilder();
        container.Append((System.UInt16)(fuelSlot.isEmpty ? 0 : 1));
        if (!fuelSlot.isEmpty)
            container.Append(fuelSlot.data.Serialize());
        container.Append((System.UInt16)(inputSlot.isEmpty ? 0 : 1));
        if (!inputSlot.isEmpty)
            container.Append(inputSlot.data.Serialize());
        container.Append((System.UInt16)(outputSlot.isEmpty ? 0 : 1));
        if (!outputSlot.isEmpty)
            container.Append(outputSlot.data.Serialize());
        container.Append(inputTime);
        container.Append(inputDay);
        return container.ToArray();
    }

    private void Update()
    {
        // Reset every frame, so the bar shows 0 unless all the smelting checks below pass.
        progressBar.value = 0;
        if (!fuelSlot.isEmpty)
        {
            // Scales against a stack of 64, so 32 fuel shows a half-full bar.
            fuelBar.value = fuelSlot.data.amount / 64.0f;
        }
        else
        {
            fuelBar.value = 0;
        }

        if (fuelSlot.isEmpty || inputSlot.isEmpty)
            return;
        if (!FurnaceFunctions.FuelIsGood(fuelSlot.data))
            return;
        // Output must be empty or able to merge the smelt result, or else nothing progresses.
        if (!outputSlot.isEmpty && !outputSlot.CanMerge(FurnaceFunctions.GetResult(inputSlot.data)))
            return;

        // Elapsed time is the difference between DayCount × 1440 + Day of now and of the stored
        // start.
        double pastDayCount = ((double)inputDay * 1440 + inputTime);
        double dayCount = ((double)Epoch.DayCount * 1440 + Epoch.Day);
        // For example, 21 elapsed with a smeltTime of 42 shows 0.5.
        progressBar.value = (float)(dayCount - pastDayCount) / smeltTime;
        if ((dayCount - pastDayCount) > smeltTime || finishCache > 0)
        {
            if ((dayCount - pastDayCount) > smeltTime)
            {
                // finishCache counts smelts still owed when more than one smeltTime has passed.
                // For example, elapsed 120 with smeltTime 42 gives RoundToInt(2.86) = 3, and
                // after this smelt 2 remain, done one per frame.
                finishCache = Mathf.RoundToInt((float)((dayCount - pastDayCount) / smeltTime));
            }
            finishCache -= 1;
            // Restamping to now starts the next smelt's timing from this frame.
            inputTime = Epoch.Day;
            inputDay = Epoch.DayCount;
            if (outputSlot.isEmpty)
            {
                outputSlot.data = FurnaceFunctions.GetResult(inputSlot.data);
            }
            else
            {
                outputSlot.TakeFrom(FurnaceFunctions.GetResult(inputSlot.data), 64);
            }
            inputSlot.data.amount -= 1;
            if (inputSlot.data.amount < 1)
            {
                // Emptying either the input or the fuel slot zeroes finishCache, so owed smelts
                // stop with the materials.
                inputSlot.data = null;
                finishCache = 0;
            }
            fuelSlot.data.amount -= 1;
            if (fuelSlot.data.amount < 1)
            {
                fuelSlot.data = null;
                finishCache = 0;
            }
            FurnaceInventoryManager.instance.Render();
        }
    }
}
