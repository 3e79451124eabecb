/*
 * Spawns creatures and floating items through the entity and effect managers, sets the day clock,
 * and checks damage, deaths, drops and pickups against the player's health and inventory. Most
 * checks poll with RunUntil, because spawns, removals and drops show up only on later frames.
 * ItemOf reads each drop's private data field by reflection so that its item id can be compared.
 */
using System;
using System.Linq;
using Qublock.Core;
using UnityEngine;
using Xunit;
using static Scene;

public class CreatureTests : InWorld
{
    /// <summary>
    /// Waits until any T exists and returns the first one found, so it relies on the scene holding
    /// no other T already.
    /// </summary>
    static T Spawn<T>(int type, Vector3 position) where T : EntityBehaviour
    {
        DriftureManager.CreateEntity.Invoke(type, position, new byte[0]);
        Scene.RunUntil(() => UnityEngine.Object.FindObjectOfType<T>() != null);
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    static FloatingItemEntity[] Drops()
    {
        return UnityEngine.Object.FindObjectsOfType<FloatingItemEntity>();
    }

    static void SetTime(float day)
    {
        Epoch.Day = day;
        Scene.RunFor(0.1f);
    }

    [Fact]
    public void AKilledCowIsDeletedAndDropsBeef()
    {
        Line("look 0 0");
        CowEntity cow = Spawn<CowEntity>(0, new Vector3(0, 71, 2));
        int id = cow.entityId;
        Hold(new Sword_Diamond());
        Line("hold Mouse0");
        Line("release Mouse0");
        // One sword hit must bring the cow to 3 HP; the remote attack of 10 then finishes it.
        Scene.RunUntil(() => cow.HP == 3);
        DriftureManager.AttackEntity.Invoke(id, 10, Config.Runtime.Values.Username);
        Scene.RunUntil(() => Drifture.EntityManager.Get(id) == null && Drops().Length > 0);
        Assert.All(Drops(), drop => Assert.Equal(31, ItemOf(drop).Id));
    }

    [Fact]
    public void AChickenMarkerSpawnsAChickenThatDropsRawChicken()
    {
        World.EditBlockRemote(0, 70, 3, 31);
        ChickenEntity chicken = null;
        // The chicken is matched by distance, within 3.5 of the marker cell, and the assignment
        // inside the lambda keeps it for the attack below.
        Scene.RunUntil(() => (chicken = UnityEngine.Object.FindObjectsOfType<ChickenEntity>().FirstOrDefault(c => (c.transform.position - new Vector3(0, 70, 3)).magnitude < 3.5f)) != null);
        Assert.Equal(0, World.data[0, 70, 3]);
        DriftureManager.AttackEntity.Invoke(chicken.entityId, 10, Config.Runtime.Values.Username);
        Scene.RunUntil(() => Drifture.EntityManager.Get(chicken.entityId) == null && Drops().Length > 0);
        Assert.All(Drops(), drop => Assert.Equal(32, ItemOf(drop).Id));
    }

    [Fact]
    public void AZombieBesideThePlayerHitsAndPushes()
    {
        SetTime(900);
        Vector3 start = PlayerRef.transform.position;
        Spawn<ZombieEntity>(4, start);
        Scene.RunFor(2.5f);
        // The zombie starts on the player's own position; after 2.5 seconds health must be down
        // from 20 into 14 to 16 and the player must have moved.
        Assert.InRange(Subsistion.Health, 14, 16);
        Assert.NotEqual(start, PlayerRef.transform.position);
    }

    [Fact]
    public void AZombieBurnsInDaylightAndDropsNothing()
    {
        SetTime(300);
        ZombieEntity zombie = Spawn<ZombieEntity>(4, new Vector3(30, 70, 30));
        int id = zombie.entityId;
        Scene.RunUntil(() => zombie.HP == 8);
        float first = Time.time;
        Scene.RunUntil(() => zombie.HP == 6);
        // Burning is timed: going from 8 to 6 HP must take between 0.9 and 1.3 seconds.
        Assert.InRange(Time.time - first, 0.9f, 1.3f);
        Scene.RunUntil(() => Drifture.EntityManager.Get(id) == null);
        Scene.RunFor(0.5f);
        Assert.Empty(Drops());
    }

    [Fact]
    public void ByDayASpawningScanFromLowInTheWorldEndsWithoutAnError()
    {
        SetTime(300);
        // A hollow far down, where the player is not smothered.
        for (int y = 29; y < 32; y++) World.EditBlock(0, y, 0, 0);
        PlayerRef.transform.position = new Vector3(0, 30, 0);
        // The captured log covers 13 seconds with the player at y 30, and any logged "Exception"
        // fails the test.
        Scene.Logging(log =>
        {
            Scene.RunFor(13);
            Assert.DoesNotContain("Exception", log.ToString());
        });
    }

    [Fact]
    public void AFloatingItemIsPickedUpUnlessTheInventoryIsFull()
    {
        foreach (InventorySlot slot in StandardInventoryManager.mainSlots) slot.data = new Pickaxe_Stone();
        EffectManager.SpawnFloatingItem(PlayerRef.transform.position, new BlockItem(4, 3), Vector3.zero, 0);
        Scene.RunUntil(() => Drops().Length == 1);
        // With every main slot holding a pickaxe, the item must still be lying there a second
        // later; freeing slot 3 lets all 3 in.
        Scene.RunFor(1);
        Assert.Single(Drops());

        StandardInventoryManager.mainSlots[3].data = null;
        Scene.RunUntil(() => Drops().Length == 0);
        Assert.Equal(3, StandardInventoryManager.mainSlots[3].data.amount);
    }

    [Fact]
    public void LavaAndFallsHurt()
    {
        World.EditBlockRemote(0, 70, 0, 29);
        Scene.RunFor(1.05f);
        // Standing in block 29 for 1.05 seconds leaves 12 of the 20 health.
        Assert.Equal(12, Subsistion.Health);
        World.EditBlockRemote(0, 70, 0, 0);

        Subsistion.RestoreHealth();
        CharacterController controller = PlayerRef.transform.GetComponent<CharacterController>();
        PlayerRef.transform.position = new Vector3(0, 80, 0);
        // isGrounded is set by hand on each side of the moves so the change from airborne at y 80
        // to grounded at y 70 is seen as a landing; 20 - 14 = 6 health lost.
        controller.isGrounded = false;
        Scene.Run(1);
        PlayerRef.transform.position = new Vector3(0, 70, 0);
        controller.isGrounded = true;
        Scene.Run(1);
        Assert.Equal(14, Subsistion.Health);
    }

    [Fact]
    public void DeathDropsTheInventoryRestoresHealthAndTellsEveryone()
    {
        StandardInventoryManager.mainSlots[0].data = new BlockItem(4, 10);
        StandardInventoryManager.mainSlots[7].data = new Pickaxe_Stone();
        // A hit of 20 at full health kills: health comes back to 20, both filled slots are
        // emptied, and two drops, one per stack, appear with a red chat line about the player.
        Subsistion.DecreaseHealth(20);
        Assert.Equal(20, Subsistion.Health);
        Assert.All(StandardInventoryManager.mainSlots, slot => Assert.Null(slot.data));
        ChatManager chat = UnityEngine.Object.FindObjectOfType<ChatManager>();
        Scene.RunUntil(() => Drops().Length == 2 && chat.chat.text.Contains("<color=#ff0000ff>Player "));
    }

    static ItemBase ItemOf(FloatingItemEntity drop)
    {
        return (ItemBase)typeof(FloatingItemEntity).GetField("data", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(drop);
    }
}
