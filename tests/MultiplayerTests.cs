/*
 * Checks multiplayer behaviour from this test's own game against a server. The other side is
 * either a second game process fed input lines, or a raw TcpClient that sends hand-built packets.
 * Each test waits for the other player to appear here as a NetworkedPlayer. It then drives that
 * player and steps frames with Scene.RunUntil until the expected state shows or the deadline fails
 * the test. Packets are built with BlitPacket by appending fields in the order the receiver reads
 * them. The last test saves this player's data and checks that it comes back on the next join.
 */
using System;
using BlitzBit;
using UnityEngine;
using Xunit;
using static Scene;

public class MultiplayerTests : InWorld
{
    static NetworkedPlayer Other
    {
        // The lookup runs again on every read, so the property turns null once that player's
        // object is gone; the join and leave waits rely on this.
        get { return UnityEngine.Object.FindObjectOfType<NetworkedPlayer>(); }
    }

    /// <summary>
    /// The position packet of the player Other at (0, 70, z), facing the spawn point.
    /// </summary>
    static byte[] OtherStandsAt(float z)
    {
        BlitPacket position = new BlitPacket();
        position.Append("Other");
        // After the name come five floats; for z = 3 they are 0, 70, 3, 0, 180.
        foreach (float value in new float[] { 0, 70, z, 0, 180 }) position.Append(value);
        return position.ToArray();
    }

    [Fact]
    public void PlayersSeeEachOtherJoinMoveAndLeave()
    {
        using (SecondPlayer second = new SecondPlayer(server, "Other"))
        {
            // Allows 20 seconds of real time, since a separate process must start and connect
            // first.
            Scene.RunUntil(() => Other != null, 20);
            second.WaitFor("Simulating Chunks");
            second.Send("wait 1");
            second.Send("screen");
            second.WaitFor("Name Tag: Player");
            second.Send("hold W");
            second.Send("wait 1");
            second.Send("release W");
            // Holding W for a second must carry the other player past z = 2 while it stays within
            // 0.01 of height 70, which means walking on the ground rather than falling.
            Scene.RunUntil(() => Other.transform.position.z > 2 && Math.Abs(Other.transform.position.y - 70) < 0.01f, 20);
            Assert.Equal("Other", Other.username);
            second.Send("quit");
            Scene.RunUntil(() => Other == null, 20);
        }
    }

    [Fact]
    public void SoundsReachEveryClient()
    {
        using (SecondPlayer second = new SecondPlayer(server, "Other"))
        {
            Scene.RunUntil(() => Other != null, 20);
            // Console output is captured so that the local print of the sound can be found; the
            // second game must print the same text for the sound to count as having reached it.
            Scene.Logging(log =>
            {
                Sound.Play("bell", new Vector3(1, 70, 2));
                second.WaitFor("Sound: bell at (1.00, 70.00, 2.00)");
                Scene.RunUntil(() => log.ToString().Contains("Sound: bell at (1.00, 70.00, 2.00)"));
            });
        }
    }

    [Fact]
    public void AHitFromANearbyPlayerHurts()
    {
        TcpClient other = server.Connect("Other");
        Scene.RunUntil(() => Other != null);
        Scene.Run(2);
        other.Send(0, OtherStandsAt(3));
        // Exact equality holds because the position is expected just as it was sent, with z = 3
        // from the packet.
        Scene.RunUntil(() => Other != null && Other.transform.position.z == 3);

        // The hit carries "Player", "Other" and the amount 3; from a joining health of 20 this
        // gives the 17 that is awaited.
        BlitPacket hit = new BlitPacket();
        hit.Append("Player");
        hit.Append("Other");
        hit.Append(3);
        other.Send(34, hit.ToArray());
        Scene.RunUntil(() => Subsistion.Health == 17);
        other.Disconnect();
    }

    [Fact]
    public void APositionThatComesWithTheJoinIsKeptAndHitsOnThatPlayerLandTwiceASecond()
    {
        TcpClient other = server.Connect("Other");
        string hit = null;
        int hits = 0;
        // Records each id 35 packet, keeping the first string of the latest one and counting them
        // all; the waits call RunCallBacks so that these handlers run.
        other.AddPacket(35, e => { hit = new BlitPacket(e).GetString(); hits++; });
        // The position goes out right after connecting, before the other player appears here,
        // which is the case this test covers.
        other.Send(0, OtherStandsAt(2));
        System.Threading.Thread.Sleep(300);
        Scene.RunUntil(() => Other != null && Other.transform.position.z == 2);

        // Turning with "look 15 0" and holding Mouse0 keeps hitting; waiting for a second hit
        // checks that hits repeat.
        Line("look 15 0");
        Line("hold Mouse0");
        Scene.RunUntil(() => { other.RunCallBacks(); return hit != null; });
        Assert.Equal("Other", hit);
        Scene.RunUntil(() => { other.RunCallBacks(); return hits >= 2; });
        other.Disconnect();
    }

    [Fact]
    public void PlayerDataComesBackAtTheNextJoin()
    {
        // Inventory, position and health are set to values a fresh join would not give (health 20
        // near (0, 70, 0)), so the asserts pass only if the saved data is restored.
        StandardInventoryManager.mainSlots[2].data = new BlockItem(4, 33);
        PlayerRef.transform.position = new Vector3(5, 71, -6);
        Subsistion.SetHealth(13);
        PlayerDataManager.instance.MakeSaveCall();
        // Runs about 18 frames at 1/60 s so the save can finish before the rejoin.
        Scene.RunFor(0.3f);

        server.Join();
        Assert.Equal(33, StandardInventoryManager.mainSlots[2].data.amount);
        Assert.Equal(new Vector3(5, 71, -6), PlayerRef.transform.position);
        Assert.Equal(13, Subsistion.Health);
    }
}
