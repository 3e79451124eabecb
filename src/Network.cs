/*
 * Links the game to the server over BlitzBit clients. Setup must run first: it creates the TCP and
 * UDP clients, registers the player-data and chunk handlers, and fills World's hooks so block
 * edits and toggles go out as TCP packets, collected items go to the standard inventory and
 * changes play sounds. Start connects both clients to the configured address and ports and, once
 * both succeed, sends the join packet; Stop clears Running and disconnects whichever clients
 * exist.
 */
using System;
using BlitzBit;
using Bratevan.Compression;
using Qublock.Core;
using UnityEngine;

/// <summary>
/// The connection to the game server: the TCP client carries everything, the UDP client the
/// frequent player positions.
/// </summary>
public static class Network
{
    public static TcpClient tcpClient;
    public static UdpClient udpClient;
    /// <summary>
    /// Set by Start when both clients connect, cleared by Stop.
    /// </summary>
    public static bool Running;

    public static void Setup()
    {
        tcpClient = new TcpClient();
        udpClient = new UdpClient();

        // PlayerData is raw, so the payload reaches the manager as received, without BlitPacket
        // parsing.
        tcpClient.AddPacket(Packet.PlayerData, (e) => PlayerDataManager.instance.SetPlayerData(e));
        tcpClient.AddPacket(Packet.ChunkData, ReceiveChunk);

        World.SendEdit = (x, y, z, id) => SendBlock(Packet.BlockEdit, x, y, z, id);
        World.SendToggle = (x, y, z, id) => SendBlock(Packet.BlockToggle, x, y, z, id);
        World.Collect = (item) => StandardInventoryManager.instance.Add(item);
        // A broken block sounds as it is mined, a placed one as it is touched, for everyone near.
        World.Changed = (x, y, z, old, id) => Sound.Play(id == 0 ? BlockSoundIndex.BlockMineSound(old) : BlockSoundIndex.BlockInteractionSound(id), x, y, z);
    }

    public static void Start()
    {
        string address = Config.Runtime.Values.ServerAddress;
        // The && tries UDP only after TCP has connected.
        Running = tcpClient.Connect(address, Config.Runtime.Values.ServerTcpPort)
            && udpClient.Connect(address, Config.Runtime.Values.ServerUdpPort);
        if (!Running)
        {
            Debug.Log("Cannot reach the server at " + address + " (TCP " + Config.Runtime.Values.ServerTcpPort + ", UDP " + Config.Runtime.Values.ServerUdpPort + ").");
            return;
        }

        // Laid out as Packet.Join describes, username then skin data; Skindex.renderData is read
        // here, so a skin set after Start is not sent with the join.
        BlitPacket join = new BlitPacket();
        join.Append(Config.Runtime.Values.Username);
        join.Append(Skindex.renderData);
        tcpClient.Send(Packet.Join, join.ToArray());
    }

    public static void Stop()
    {
        Running = false;
        if (tcpClient != null) tcpClient.Disconnect();
        if (udpClient != null) udpClient.Disconnect();
    }

    /// <summary>
    /// Writes x, y, z and the block id in the BlockEdit/BlockToggle layout; the id argument picks
    /// which of the two packets it is.
    /// </summary>
    static void SendBlock(int id, int x, int y, int z, ushort block)
    {
        BlitPacket packet = new BlitPacket();
        packet.Append(x);
        packet.Append(y);
        packet.Append(z);
        packet.Append(block);
        tcpClient.Send(id, packet.ToArray());
    }

    static void ReceiveChunk(byte[] data)
    {
        BlitPacket packet = new BlitPacket(data);
        int cx = packet.GetInt32(), cy = packet.GetInt32(), cz = packet.GetInt32();
        // The gzip payload inflates to two bytes per block; a full 32x32x32 chunk gives 65536
        // bytes, which BlockCopy copies byte for byte into 32768 ids in the host's byte order.
        byte[] raw = GZipCompression.Decompress(packet.GetByteArray());
        ushort[] blocks = new ushort[raw.Length / 2];
        Buffer.BlockCopy(raw, 0, blocks, 0, raw.Length);
        World.LoadChunk(cx, cy, cz, blocks);
    }
}
