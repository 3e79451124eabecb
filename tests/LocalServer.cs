extern alias server;
using System;
using System.IO;

/// <summary>
/// The server stand-in run in the test on a loopback port, with a world in a fresh folder.
/// </summary>
public sealed class LocalServer : IDisposable
{
    public server::GameServer.WorldServer host;
    public readonly string folder = Path.Combine(Path.GetTempPath(), "world-" + Guid.NewGuid().ToString("N"));

    public LocalServer()
    {
        host = new server::GameServer.WorldServer("127.0.0.1", 0, 0, folder);
        host.Start();
    }

    /// <summary>
    /// Stops the server and starts it again on the same world folder.
    /// </summary>
    public void Restart()
    {
        UnityEngine.PlayerLoop.Shutdown();
        host.Dispose();
        host = new server::GameServer.WorldServer("127.0.0.1", 0, 0, folder);
        host.Start();
    }

    /// <summary>
    /// Loads the game scene joined to this server.
    /// </summary>
    public void Join()
    {
        Scene.Load(host.TcpPort, host.UdpPort);
        Scene.RunUntil(() => Network.Running && !Config.Runtime.Values.Loading && !LoadingScreen.instance.loadingScreen.activeSelf);
    }

    /// <summary>
    /// Another client that joins under the name, speaking the protocol itself.
    /// </summary>
    public BlitzBit.TcpClient Connect(string username)
    {
        BlitzBit.TcpClient other = new BlitzBit.TcpClient();
        Xunit.Assert.True(other.Connect("127.0.0.1", host.TcpPort));
        BlitzBit.BlitPacket join = new BlitzBit.BlitPacket();
        join.Append(username);
        join.Append("");
        other.Send(Packet.Join, join.ToArray());
        return other;
    }

    public void Dispose()
    {
        UnityEngine.PlayerLoop.Shutdown();
        host.Dispose();
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }
}

/// <summary>
/// Tests that run in a scene joined to a server of their own.
/// </summary>
public abstract class InWorld : IDisposable
{
    protected readonly LocalServer server = new LocalServer();

    protected InWorld()
    {
        server.Join();
    }

    public void Dispose()
    {
        server.Dispose();
    }
}
