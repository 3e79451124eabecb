using UnityEngine;
using Qublock.FloatingOrigin;
using BlitzBit;

public static class Particle
{
    /// <summary>
    /// Integer coordinates are sent as floats, as receivers read them, with no floating-origin
    /// conversion, unlike the Vector3 overload.
    /// </summary>
    public static void Play(string name, int x, int y, int z)
    {
        BlitPacket packet = new BlitPacket();
        packet.Append(name);
        packet.Append((float)x);
        packet.Append((float)y);
        packet.Append((float)z);
        Network.tcpClient.Send(0x24, packet.ToArray());
    }

    public static void Play(string name, Vector3 location)
    {
        // The position is converted into offset space so every client receives the same world
        // position.
        location = Origin.UnityToOffset(location);

        BlitPacket packet = new BlitPacket();
        packet.Append(name);
        packet.Append(location.x);
        packet.Append(location.y);
        packet.Append(location.z);
        Network.tcpClient.Send(0x24, packet.ToArray());
    }

    /// <summary>
    /// Spawns the particle only on this client, without going through the network.
    /// </summary>
    public static void PlayLocal(string name, Vector3 location)
    {
        ParticleSpawner.SpawnParticle(name, location);
    }
}
