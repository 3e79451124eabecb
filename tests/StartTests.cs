/*
 * Tests how the game starts: a join at the spawn point, the loading screen staying up with no
 * server, and the same when a hosted server fails at its start. The hosted case copies the built
 * server files beside the test executable and runs in a new temporary working directory. It loads
 * the scene on a background thread, so a hang ends in a failed 20 second join instead of a stuck
 * run.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Qublock.Core;
using Qublock.Data.Blocks;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void ThePlayerJoinsAtTheSpawnPointOnSolidGround()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Join();
            Vector3 position = PlayerRef.transform.position;
            // Coordinates are rounded because the player stands only near (0, 70, 0); the block
            // below must be loaded and solid, and the block at the feet must not be solid.
            Assert.Equal(0, Mathf.RoundToInt(position.x));
            Assert.Equal(70, Mathf.RoundToInt(position.y));
            Assert.Equal(0, Mathf.RoundToInt(position.z));
            Assert.True(World.PositionIsLoaded(0, 69, 0));
            Assert.True(Argosy.Get(World.data[0, 69, 0]).Solid);
            Assert.False(Argosy.Get(World.data[0, 70, 0]).Solid);
            Assert.Equal(20, Subsistion.Health);
        }
    }

    [Fact]
    public void WithoutAServerTheGameDoesNotRun()
    {
        Scene.Load();
        Scene.RunFor(1);
        // Scene.Load with its default ports starts no server, so after a second the network is not
        // running and the loading screen is still up.
        Assert.False(Network.Running);
        Assert.True(LoadingScreen.instance.loadingScreen.activeSelf);
        PlayerLoop.Shutdown();
    }

    [Fact]
    public void AHostedServerThatStopsAtItsStartLeavesTheGameConnecting()
    {
        // The server stand-in goes beside the executable under the name that the start gives it.
        string bin = AppContext.BaseDirectory;
        // Reads the name from the private execName_Linux field of a new BackgroundServerLoader, so
        // the copy carries the name that the loader looks for.
        string name = (string)typeof(BackgroundServerLoader).GetField("execName_Linux", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new BackgroundServerLoader());
        Directory.CreateDirectory(Path.Combine(bin, "InternalServer"));
        foreach (string file in Directory.GetFiles(bin, "GameServer*"))
            File.Copy(file, Path.Combine(bin, "InternalServer", Path.GetFileName(file)), true);
        File.Copy(Path.Combine(bin, "GameServer"), Path.Combine(bin, name), true);

        string folder = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N"));
        // The working directory moves to a new temporary folder so that the "Worlds" file affects
        // only this run; finally moves it back and deletes the folder.
        string current = Directory.GetCurrentDirectory();
        Directory.CreateDirectory(folder);
        Directory.SetCurrentDirectory(folder);
        // A file where the world's folder must go stops the server at its start.
        File.WriteAllText("Worlds", "");
        try
        {
            PlayerLoop.Shutdown();
            Config.Runtime.Values.LocalHosting = true;
            Thread start = new Thread(() => { GameScene.Load(); Scene.RunFor(1); }) { IsBackground = true };
            start.Start();
            // Join returns false if the load and one second of frames take longer than 20 seconds,
            // which fails the test.
            Assert.True(start.Join(20000));
            Assert.False(Network.Running);
            Assert.True(LoadingScreen.instance.loadingScreen.activeSelf);
        }
        finally
        {
            // Shutting down and clearing LocalHosting here keeps a failed run from leaving the
            // hosted setup behind for later tests.
            PlayerLoop.Shutdown();
            Config.Runtime.Values.LocalHosting = false;
            Directory.SetCurrentDirectory(current);
            Directory.Delete(folder, true);
        }
    }
}
