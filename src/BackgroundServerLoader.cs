/*
 * Launches and stops a local server executable kept in the InternalServer folder of the game
 * build. StartServer finds the build's root folder from the streaming assets path and picks the
 * Linux or Windows executable, making it executable on Linux first. It writes random ports and the
 * world name to server.conf and to Config.Runtime.Values, then starts the process and waits for it
 * to create an init file. The process and running flag are static, so StopServer and a repeated
 * StartServer act on the same server from any instance.
 */
using UnityEngine;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

public class BackgroundServerLoader : MonoBehaviour
{
    public static BackgroundServerLoader instance;

    private string execName_Linux = "InternalServer/migblock-server.x86_64";
    private string execName_Win10 = "InternalServer/migblock-server.exe";

    private static Process currentProcess;
    private static bool running = false;

    private void Awake()
    {
        instance = this;
    }

    public void StartServer()
    {
        // A second start kills the previous server before launching a new one.
        if (running) StopServer();

        string fullPath = "";
        string workingDir = "";

        string path = Application.streamingAssetsPath;
        path.Replace('\\', '/');
        string[] paths = path.Split('/');
        string finalPath = "";
        // Dropping the last two segments climbs above the data folder.
        // "/game/Game_Data/StreamingAssets" splits into "", "game", "Game_Data" and
        // "StreamingAssets", and the loop keeps the first two, giving "/game/".
        for (int i = 0; i < paths.Length - 2; i++)
        {
            finalPath += paths[i] + "/";
        }

        if (Application.platform == RuntimePlatform.LinuxPlayer)
        {
            fullPath = finalPath + execName_Linux;

            using Process chmod = new Process()
            {
                StartInfo =
                {
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    FileName = "chmod",
                    Arguments = "755 \"" + fullPath.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\""
                }
            };
            // chmod 755 runs to completion before the server starts. The path is quoted, with its
            // backslashes and quotes escaped.
            chmod.Start();
            chmod.WaitForExit();
        }
        else if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            fullPath = finalPath + execName_Win10;
        }
        else return;

        // The old init file is removed so the wait below ends only on a file the new process
        // writes.
        if (File.Exists("init")) File.Delete("init");
        // Integer Random.Range excludes its upper bound, so each port lies in 1000 to 1999.
        int tcp = UnityEngine.Random.Range(1000, 2000), udp = UnityEngine.Random.Range(1000, 2000);

        Config.Runtime.Values.ServerTcpPort = tcp;
        Config.Runtime.Values.ServerUdpPort = udp;

        File.WriteAllLines("server.conf", new string[]{
            "HOST_ADDRESS=0.0.0.0",
            "HOST_TCP_PORT=" + tcp.ToString(),
            "HOST_UDP_PORT=" + udp.ToString(),
            "WORLD_NAME=Worlds/" + Config.Runtime.Values.WorldName
        });

        Process proess = new Process();
        UnityEngine.Debug.Log(Config.Runtime.Values.WorldName);

        proess.StartInfo.FileName = fullPath;
        proess.StartInfo.WorkingDirectory = workingDir;
        proess.StartInfo.CreateNoWindow = true;
        proess.StartInfo.UseShellExecute = false;
        proess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        proess.Start();

        while (!File.Exists("init") && !proess.HasExited) Thread.Sleep(16);
        // The loop above blocks this thread, polling every 16 ms, until init appears or the
        // process exits. In either case the process is then recorded as running.
        currentProcess = proess;
        running = true;
    }

    public void StopServer()
    {
        if (!running) return;
        currentProcess.Kill();
        running = false;
    }
}
