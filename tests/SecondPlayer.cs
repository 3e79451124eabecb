using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

/// <summary>
/// A second start joining the test's server, from its own folder and settings, fed input lines.
/// </summary>
public sealed class SecondPlayer : IDisposable
{
    readonly Process process;
    readonly List<string> output = new List<string>();
    readonly string folder = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"));

    public SecondPlayer(LocalServer server, string username)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "settings.cfg"), "Username=" + username + "\n");
        ProcessStartInfo start = new ProcessStartInfo("dotnet")
        {
            WorkingDirectory = folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false
        };
        start.ArgumentList.Add(typeof(GameScene).Assembly.Location);
        foreach (string arg in new[] { "--join", "127.0.0.1", server.host.TcpPort.ToString(), server.host.UdpPort.ToString() })
            start.ArgumentList.Add(arg);
        process = Process.Start(start);
        process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
        process.BeginOutputReadLine();
    }

    public void Send(string line)
    {
        process.StandardInput.WriteLine(line);
        process.StandardInput.Flush();
    }

    /// <summary>
    /// Steps the test's own frames until the second player has printed a line with the text.
    /// </summary>
    public void WaitFor(string text)
    {
        Scene.RunUntil(() => { lock (output) return output.Exists(line => line.Contains(text)); }, 20);
    }

    public void Dispose()
    {
        // The end of input quits; closing it cannot fail the way a write does once the start has quit.
        process.StandardInput.Close();
        if (!process.WaitForExit(10000)) process.Kill(true);
        process.Dispose();
        Directory.Delete(folder, true);
    }
}
