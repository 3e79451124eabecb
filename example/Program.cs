// The start: loads the game scene as the engine would, then runs the frame loop with the input lines.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

public static class Program
{
    const float FrameTime = 1f / 60f;

    public static int Main(string[] args)
    {
        // The main menu's part: local hosting by default, or joining a running world.
        if (args.Length == 4 && args[0] == "--join")
        {
            Config.Runtime.Values.LocalHosting = false;
            Config.Runtime.Values.ServerAddress = args[1];
            Config.Runtime.Values.ServerTcpPort = int.Parse(args[2]);
            Config.Runtime.Values.ServerUdpPort = int.Parse(args[3]);
        }
        else if (args.Length != 0)
        {
            Console.Error.WriteLine("usage: Example [--join ADDRESS TCP UDP]");
            return 2;
        }

        GameScene.Load();

        BlockingCollection<string> lines = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        });
        reader.IsBackground = true;
        reader.Start();

        Stopwatch clock = Stopwatch.StartNew();
        double last = 0;
        // Each line is followed by at least one frame, so a key pressed on one line is seen before
        // the next line applies.
        while (true)
        {
            string line;
            if (!lines.TryTake(out line, 0))
            {
                if (lines.IsCompleted) break;
                Frame(clock, ref last);
                continue;
            }
            line = line.Trim();
            if (line == "quit") break;
            if (line.StartsWith("wait "))
            {
                double until = clock.Elapsed.TotalSeconds + double.Parse(line.Substring(5), System.Globalization.CultureInfo.InvariantCulture);
                while (clock.Elapsed.TotalSeconds < until) Frame(clock, ref last);
                continue;
            }
            if (line == "screen") Console.WriteLine("--- screen ---" + Environment.NewLine + TextScreen.Render() + "--------------");
            else if (line.Length > 0 && !InputDevice.Feed(line)) Console.WriteLine("Unknown input line: " + line);
            Frame(clock, ref last);
        }

        PlayerLoop.Shutdown();
        return 0;
    }

    /// <summary>
    /// Runs one frame, paced to about 60 a second of real time.
    /// </summary>
    static void Frame(Stopwatch clock, ref double last)
    {
        double wait = last + FrameTime - clock.Elapsed.TotalSeconds;
        if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
        double now = clock.Elapsed.TotalSeconds;
        PlayerLoop.Step((float)Math.Min(now - last, 0.1));
        last = now;
    }
}
