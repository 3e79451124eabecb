/*
 * Checks right-click use of food, torches, doors and signs through RightClick, which releases the
 * button and then gives 0.4 seconds for the effect. The door test adds a second raw client, so
 * toggles come from both sides.
 */
using System;
using BlitzBit;
using Qublock.Core;
using UnityEngine;
using Xunit;
using static Scene;

public class ItemUseTests : InWorld
{
    static void RightClick()
    {
        Line("hold Mouse1");
        Line("release Mouse1");
        Scene.RunFor(0.4f);
    }

    [Fact]
    public void EatingHealsOnlyWhenHurt()
    {
        Hold(new Pork_Cooked());
        RightClick();
        // At full health, 20, eating does nothing and the item stays; from 10 it heals 8 to 18 and
        // uses up the only one.
        Assert.Equal(20, Subsistion.Health);
        Assert.NotNull(HotbarInventoryManager.instance.GetSelected());

        Subsistion.SetHealth(10);
        RightClick();
        Assert.Equal(18, Subsistion.Health);
        Assert.Null(HotbarInventoryManager.instance.GetSelected());
    }

    [Fact]
    public void ATorchTurnsToTheWallBesideIt()
    {
        World.EditBlockRemote(-1, 70, 1, 6);
        Hold(new Torch().SetAmount(2));
        Line("look 60 0");
        RightClick();
        // With block 6 at x -1 as a wall, the placed torch turns into block 20 and its model sits
        // 0.4 toward that wall.
        Assert.Equal(20, World.data[0, 70, 1]);
        TorchEntity torch = UnityEngine.Object.FindObjectOfType<TorchEntity>();
        Assert.Equal(new Vector3(-0.4f, 70, 1), torch.transform.GetChild(0).position);
        Assert.True(DynamicLightSimulation.instance.DistanceFromLight(new Vector3(0, 70, 1)) < 1);
    }

    [Fact]
    public void DoorsTurnForEveryClient()
    {
        TcpClient other = server.Connect("Other");
        int heard = 0;
        other.AddPacket(44, e => heard++);

        World.EditBlockRemote(0, 70, 1, 45);
        Scene.Run(1);
        Transform leaf = UnityEngine.Object.FindObjectOfType<DoorEntity>().doorTransform;
        // Each toggle moves the leaf between x 0.406 and z 1.406; the remote toggle and two local
        // clicks alternate it, and the final rotation must equal the one after the remote toggle.
        Scene.RunUntil(() => leaf.position == new Vector3(0.406f, 70, 1));

        BlitPacket toggle = new BlitPacket();
        toggle.Append(0f);
        toggle.Append(70f);
        toggle.Append(1f);
        toggle.Append("PZ_R");
        other.Send(44, toggle.ToArray());
        Scene.RunUntil(() => leaf.position == new Vector3(0, 70, 1.406f));
        Quaternion turned = leaf.rotation;

        Line("look 30 0");
        RightClick();
        Scene.RunUntil(() => leaf.position == new Vector3(0.406f, 70, 1));
        RightClick();
        Scene.RunUntil(() => leaf.position == new Vector3(0, 70, 1.406f));
        Assert.True(leaf.rotation == turned);
        // The other client must receive three packets of id 44.
        Scene.RunUntil(() => { other.RunCallBacks(); return heard == 3; });
        other.Disconnect();
    }

    [Fact]
    public void ASignShowsItsText()
    {
        Hold(new Sign().SetAmount(3));
        Line("look 60 0");
        RightClick();
        Assert.True(SignPlaceManager.instance.open);
        Line("type hi");
        Line("key Return");
        Scene.RunUntil(() => UnityEngine.Object.FindObjectOfType<SignEntity>() != null && UnityEngine.Object.FindObjectOfType<SignEntity>().standingContent.text == "hi");
        Assert.Equal(46, World.data[0, 70, 1]);
        // Placing the sign uses one of the 3.
        Assert.Equal(2, HotbarInventoryManager.instance.GetSelected().amount);
    }
}
