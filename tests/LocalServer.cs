extern alias server;
using System;
using System.IO;

/// <summary>
/// The server stand-in run in the test on a loopback port, with a world in a fresh folder.
/// </summary>
public sealed class LocalServer : IDisposable
{
    public readonly server::GameServer.WorldServer host;
    public readonly string folder = Path.Combine(Path.GetTempPath(), "world-" + Guid.NewGuid().ToString("N"));

    public LocalServer()
    {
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

    public void Dispose()
    {
        UnityEngine.PlayerLoop.Shutdown();
        host.Dispose();
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }
}
