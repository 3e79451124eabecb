/*
 * Exercises breaking, placing, hotbar selection and tool wear through simulated mouse and keys,
 * aiming with look commands at cells next to the spawn point. Two tests also check traffic through
 * the server: logged sound names, and block edits passed between this client and a second raw
 * TcpClient that reads the edit packet itself.
 */
using System;
using BlitzBit;
using Qublock.Core;
using UnityEngine;
using Xunit;
using static Scene;

public class HandTests : InWorld
{
    /// <summary>
    /// Holds the left button until the cell reads 0, so the wait lasts as long as breaking takes
    /// with the held item.
    /// </summary>
    static void Dig(int x, int y, int z)
    {
        Line("hold Mouse0");
        Scene.RunUntil(() => World.data[x, y, z] == 0);
        Line("release Mouse0");
    }

    [Fact]
    public void BreakingStoneWithAPickaxeCollectsCobblestoneAndWearsThePickaxe()
    {
        ItemBase pickaxe = new Pickaxe_Stone();
        Hold(pickaxe);
        Line("look 90 0");
        Dig(0, 69, 0);
        Assert.Equal(1, Count(4));
        Assert.Equal(130, pickaxe.durabCurrent);
    }

    [Fact]
    public void BreakingWhatTheHandCannotCollectGivesNothing()
    {
        World.EditBlockRemote(0, 69, 0, 43);
        Line("look 90 0");
        Dig(0, 69, 0);
        foreach (InventorySlot slot in StandardInventoryManager.mainSlots) Assert.Null(slot.data);
    }

    [Fact]
    public void PlacingABlockUsesOneFromTheStackButNotInThePlayersCell()
    {
        Hold(new BlockItem(15, 10));
        Line("look 90 0");
        Line("hold Mouse1");
        Scene.RunFor(0.5f);
        Line("release Mouse1");
        // Looking straight down targets the player's own cell, so half a second of holding places
        // nothing and the stack stays at 10.
        Assert.Equal(0, World.data[0, 70, 0]);
        Assert.Equal(10, Count(15));

        Line("look 60 0");
        Line("hold Mouse1");
        Scene.RunUntil(() => World.data[0, 70, 1] == 15);
        Line("release Mouse1");
        Assert.Equal(9, Count(15));
    }

    [Fact]
    public void PlacingAndBreakingABlockSoundThroughTheServer()
    {
        Scene.Logging(log =>
        {
            Hold(new BlockItem(15, 1));
            Line("look 60 0");
            Line("hold Mouse1");
            Scene.RunUntil(() => World.data[0, 70, 1] == 15);
            Line("release Mouse1");
            Scene.RunUntil(() => log.ToString().Contains("Sound: wood"));
            Line("look 90 0");
            Dig(0, 69, 0);
            Scene.RunUntil(() => log.ToString().Contains("Sound: mine_stone"));
        });
    }

    [Fact]
    public void EditsTravelBetweenClientsThroughTheServer()
    {
        TcpClient other = server.Connect("Other");
        int[] relayed = null;
        other.AddPacket(7, e =>
        {
            BlitPacket p = new BlitPacket(e);
            // Reads the relayed edit in the order it was written: three int coordinates, then a
            // ushort block id.
            relayed = new int[] { p.GetInt32(), p.GetInt32(), p.GetInt32(), p.GetUInt16() };
        });
        Scene.RunFor(0.2f);

        BlitPacket edit = new BlitPacket();
        edit.Append(3);
        edit.Append(70);
        edit.Append(3);
        edit.Append((ushort)8);
        other.Send(Packet.BlockEdit, edit.ToArray());
        Scene.RunUntil(() => World.data[3, 70, 3] == 8);

        World.EditBlock(2, 70, 2, 15);
        // The second client's handlers are run here by RunCallBacks on every poll, which lets
        // relayed be set.
        Scene.RunUntil(() => { other.RunCallBacks(); return relayed != null; });
        Assert.Equal(new int[] { 2, 70, 2, 15 }, relayed);
        other.Disconnect();
    }

    [Fact]
    public void HotbarKeysSelectACellAndTheHandAndTooltipFollow()
    {
        ItemBase planks = new BlockItem(15, 1), pickaxe = new Pickaxe_Stone();
        Hold(planks);
        Hold(pickaxe, 1);
        // Alpha2 selects index 1, where the pickaxe was put, and the tooltip and hand model
        // follow; LeftBracket brings back the planks at index 0.
        Line("key Alpha2");
        Assert.Same(pickaxe, HotbarInventoryManager.instance.GetSelected());
        Assert.Equal(pickaxe.Name, HotbarTooltip.instance.text.text);
        Assert.True(HotbarInventoryManager.instance.handDisplay.thingRenderer.gameObject.activeSelf);
        Line("key LeftBracket");
        Assert.Same(planks, HotbarInventoryManager.instance.GetSelected());
    }

    [Fact]
    public void OnlyItemsWithDurabilityWearAndAWornToolLeavesTheHand()
    {
        ItemBase pickaxe = new Pickaxe_Stone();
        pickaxe.durabCurrent = 1;
        Hold(pickaxe);
        Line("look 90 0");
        Dig(0, 69, 0);
        // With 1 durability left, one dig uses the pickaxe up: it leaves the selected cell and the
        // hand model is hidden.
        Assert.NotSame(pickaxe, HotbarInventoryManager.instance.GetSelected());
        Assert.False(HotbarInventoryManager.instance.handDisplay.thingRenderer.gameObject.activeSelf);

        Hold(new Torch().SetAmount(5));
        // Digging with the torch stack must leave its amount at 5.
        Dig(0, 68, 0);
        Assert.Equal(5, HotbarInventoryManager.instance.GetSelected().amount);
    }
}
