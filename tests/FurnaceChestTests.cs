/*
 * Tests furnace and chest storage. The theory loads the scene with no server, feeds FurnaceManager
 * a hand-built record and moves the day clock to see whether smelting finished. The other tests
 * each run their own LocalServer: they place the block, open it with a right click, move stacks,
 * and compare the stored data or stacks after reopening or after a server restart. ServerDay also
 * serves as a wait point for messages sent earlier.
 */
using System;
using Qublock.Core;
using UnityEngine;
using Xunit;
using static Scene;

public class FurnaceChestTests
{

    /// <summary>
    /// Builds the record LoadData reads: a ushort 1 before each filled stack, fuel then input, a
    /// ushort 0 for the empty output, then the time and day count at which the input started.
    /// </summary>
    static byte[] FurnaceData(ItemBase fuel, ItemBase input, float inputTime, int inputDay)
    {
        BufferSharp.BufferBuilder data = new BufferSharp.BufferBuilder();
        data.Append((ushort)1);
        data.Append(fuel.Serialize());
        data.Append((ushort)1);
        data.Append(input.Serialize());
        data.Append((ushort)0);
        data.Append(inputTime);
        data.Append(inputDay);
        return data.ToArray();
    }

    [Theory]
    [InlineData(100f, 0, 111f, 0)]
    [InlineData(1435f, 3, 6f, 4)]
    public void IronOreSmeltsWithCoalInFortyTwoQuarterSeconds(float startTime, int startDay, float time, int day)
    {
        Scene.Load();
        // The clock starts 5 units after the input's start, too soon for an ingot, so the output
        // must still be empty.
        Epoch.Day = startTime + 5;
        Epoch.DayCount = startDay;
        FurnaceManager.instance.LoadData(1, 2, 3, FurnaceData(new Coal().SetAmount(3), new BlockItem(36, 2), startTime, startDay));
        Scene.Run(2);
        Assert.True(FurnaceInventoryManager.outputSlot.isEmpty);

        // Row one moves 11 units within day 0; row two has a smaller time but a day count one
        // higher, so elapsed time is counted across the change of day. Either way one smelt leaves
        // input 2 to 1 and fuel 3 to 2.
        Epoch.Day = time;
        Epoch.DayCount = day;
        Scene.Run(2);
        Assert.Equal("Ingot_Iron", FurnaceInventoryManager.outputSlot.data.Name);
        Assert.Equal(1, FurnaceInventoryManager.outputSlot.data.amount);
        Assert.Equal(1, FurnaceInventoryManager.inputSlot.data.amount);
        Assert.Equal(2, FurnaceInventoryManager.fuelSlot.data.amount);
        PlayerLoop.Shutdown();
    }

    [Fact]
    public void AFurnaceKeepsItsDataBetweenOpenings()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Join();
            World.EditBlockRemote(0, 70, 1, 9);
            StandardInventoryManager.mainSlots[0].data = new Coal().SetAmount(5);
            UseBlockAhead();
            Scene.RunUntil(() => FurnaceInventoryManager.instance.rootObject.activeSelf);
            Line("click Furnace 32");
            Line("click Furnace 19");
            byte[] written = FurnaceManager.instance.GetData();
            Line("key E");
            // Slot 0 being empty after closing shows the coal stayed in the furnace instead of
            // coming back.
            Assert.Null(StandardInventoryManager.mainSlots[0].data);

            Scene.RunFor(0.5f);
            Line("hold Mouse1");
            Line("release Mouse1");
            Scene.RunUntil(() => FurnaceInventoryManager.instance.rootObject.activeSelf);
            // Reopening the same block must give back, byte for byte, the data read while it was
            // first open.
            Assert.Equal(written, FurnaceManager.instance.GetData());
            Assert.Equal(5, FurnaceInventoryManager.fuelSlot.data.amount);
        }
    }

    /// <summary>
    /// Right-clicks the block ahead and below, at (0, 70, 1) from the spawn point.
    /// </summary>
    static void UseBlockAhead()
    {
        Line("look 30 0");
        Line("hold Mouse1");
        Line("release Mouse1");
    }

    /// <summary>
    /// Asks the server for the time, as the day clock does, and waits for the answer.
    /// </summary>
    static float ServerDay()
    {
        // -1000 marks that no reply has come; the wait ends once the reply has set a value above
        // -900.
        Epoch.Day = -1000;
        Network.tcpClient.Send(Packet.TimeGet, new byte[] { 1 });
        Scene.RunUntil(() => Epoch.Day > -900);
        return Epoch.Day;
    }

    [Fact]
    public void TheWorldsTimeAndALitFurnaceGoOnAfterARestart()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Join();
            World.EditBlock(0, 70, 1, 9);
            StandardInventoryManager.mainSlots[0].data = new Coal().SetAmount(1);
            StandardInventoryManager.mainSlots[1].data = new BlockItem(36, 1);
            System.Threading.Thread.Sleep(2000);
            float reached = ServerDay();
            UseBlockAhead();
            Scene.RunUntil(() => FurnaceInventoryManager.instance.rootObject.activeSelf);
            // Coal goes from cell 32 into fuel cell 19, as in the test above, and the ore from
            // cell 33 into cell 3.
            foreach (string cell in new[] { "32", "19", "33", "3" }) Line("click Furnace " + cell);
            Line("key E");
            // The server answers in order, so the furnace's data has reached it before the restart.
            ServerDay();

            server.Restart();
            server.Join();
            // The time after the restart may not be lower than the time read before it.
            Assert.True(ServerDay() >= reached);
            UseBlockAhead();
            // The ingot must appear after the restart, so the lit furnace's state survived it.
            Scene.RunUntil(() => !FurnaceInventoryManager.outputSlot.isEmpty);
            Assert.Equal("Ingot_Iron", FurnaceInventoryManager.outputSlot.data.Name);
        }
    }

    [Fact]
    public void AChestKeepsItsStacksAndShiftClickMovesThem()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Join();
            World.EditBlockRemote(0, 70, 1, 7);
            StandardInventoryManager.mainSlots[0].data = new BlockItem(4, 20);
            StandardInventoryManager.mainSlots[1].data = new BlockItem(15, 7);
            UseBlockAhead();
            Scene.RunUntil(() => ChestInventoryManager.instance.rootObject.activeSelf);
            Line("click Chest 32");
            Line("click Chest 5");
            Line("hold LeftShift");
            Line("click Chest 33");
            Line("release LeftShift");
            // Shift-click moves the whole 7-stack out of cell 33; the reopened window finds it in
            // chest cell 0.
            Assert.Null(Slot("Chest 33").data);
            Line("key E");
            Assert.Null(StandardInventoryManager.mainSlots[1].data);

            Scene.RunFor(0.5f);
            Line("hold Mouse1");
            Line("release Mouse1");
            Scene.RunUntil(() => ChestInventoryManager.instance.rootObject.activeSelf);
            Assert.Equal(20, Slot("Chest 5").data.amount);
            Assert.Equal(15, Slot("Chest 0").data.Id);
            Assert.Equal(7, Slot("Chest 0").data.amount);
        }
    }

    [Fact]
    public void ShiftClickMovesOnlyWhatFitsIntoTheChest()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Join();
            World.EditBlockRemote(0, 70, 1, 7);
            StandardInventoryManager.mainSlots[1].data = new BlockItem(15, 7);
            UseBlockAhead();
            Scene.RunUntil(() => ChestInventoryManager.instance.rootObject.activeSelf);
            foreach (ChestInventorySlot slot in ChestInventoryManager.chestSlots) slot.data = new BlockItem(4, 64);
            // Every chest cell is full except cell 23, which holds 60 of id 15 and has room for 4.
            Slot("Chest 23").data = new BlockItem(15, 60);
            Line("hold LeftShift");
            Line("click Chest 33");
            // The first shift-click tops cell 23 up to 64 and the second finds no room, so 7 - 4 =
            // 3 stay in main slot 1.
            Assert.Equal(64, Slot("Chest 23").data.amount);
            Line("click Chest 33");
            Line("release LeftShift");
            Line("key E");
            Assert.Equal(3, StandardInventoryManager.mainSlots[1].data.amount);
        }
    }
}
