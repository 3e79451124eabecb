/*
 * Registers a handler for TCP packet 0x25 that reads a particle name and three floats, converts
 * that position to scene space and spawns the effect locally.
 */
using BlitzBit;
using Qublock.FloatingOrigin;

public static class ParticleEvents
{
    public static void Setup()
    {
        Network.tcpClient.AddPacket(0x25, (e) => {
            BlitPacket packet = new BlitPacket(e);

            string name = packet.GetString();

            // Arguments are evaluated left to right, so the floats are read as x, y, z.
            UnityEngine.Vector3 location = new UnityEngine.Vector3(packet.GetSingle(), packet.GetSingle(), packet.GetSingle());

            ParticleSpawner.SpawnParticle(name, Origin.OffsetToUnity(location));
        });
    }
}
