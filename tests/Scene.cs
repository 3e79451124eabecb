using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the game scene as the start does, against a server on this machine (or none), and steps
/// its frames with a fixed delta.
/// </summary>
public static class Scene
{
    public const float Frame = 1f / 60f;

    public static void Load(int tcpPort = 9, int udpPort = 9)
    {
        PlayerLoop.Shutdown();
        Config.Runtime.Values.LocalHosting = false;
        Config.Runtime.Values.ServerAddress = "127.0.0.1";
        Config.Runtime.Values.ServerTcpPort = tcpPort;
        Config.Runtime.Values.ServerUdpPort = udpPort;
        GameScene.Load();
    }

    /// <summary>
    /// Feeds one input line and lets a frame run.
    /// </summary>
    public static void Line(string line)
    {
        Assert.True(InputDevice.Feed(line));
        Run(1);
    }

    /// <summary>
    /// Puts an item into a cell of the lower inventory row, which the hotbar shows.
    /// </summary>
    public static void Hold(ItemBase item, int index = 0)
    {
        StandardLowerInventorySlot.instances[index].data = item;
        StandardInventoryManager.instance.Render();
    }

    public static int Count(ushort id, ulong typeId = 1)
    {
        int count = 0;
        foreach (InventorySlot slot in StandardInventoryManager.mainSlots)
            if (slot.data != null && slot.data.Id == id && slot.data.typeId == typeId) count += slot.data.amount;
        return count;
    }

    public static InventorySlot Slot(string name)
    {
        return Array.Find(UnityEngine.Object.FindObjectsOfType<InventorySlot>(), slot => slot.gameObject.name == name);
    }

    /// <summary>
    /// Runs the steps with what the game prints, errors too, going to the log that they are handed.
    /// </summary>
    public static void Logging(Action<StringWriter> steps)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out, error = Console.Error;
        Console.SetOut(log);
        Console.SetError(log);
        try
        {
            steps(log);
        }
        finally
        {
            Console.SetOut(console);
            Console.SetError(error);
        }
    }

    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++) PlayerLoop.Step(Frame);
    }

    public static void RunFor(float seconds)
    {
        Run((int)Math.Ceiling(seconds / Frame));
    }

    /// <summary>
    /// Steps frames until the condition holds; fails after the given number of seconds of real time.
    /// </summary>
    public static void RunUntil(Func<bool> condition, float seconds = 10)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < end, "the condition did not hold in time");
            PlayerLoop.Step(Frame);
            System.Threading.Thread.Sleep(1);
        }
    }
}
