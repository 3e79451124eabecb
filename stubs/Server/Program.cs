// Game server stand-in: the program, which reads server.conf, starts the WorldServer and writes `init` when it listens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Dictionary<string, string> conf = new Dictionary<string, string>();
            if (File.Exists("server.conf"))
            {
                foreach (string line in File.ReadAllLines("server.conf"))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) conf[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            string address = conf.TryGetValue("HOST_ADDRESS", out string a) ? a : "0.0.0.0";
            int tcpPort = conf.TryGetValue("HOST_TCP_PORT", out string t) ? int.Parse(t) : 0;
            int udpPort = conf.TryGetValue("HOST_UDP_PORT", out string u) ? int.Parse(u) : 0;
            string world = conf.TryGetValue("WORLD_NAME", out string w) ? w : "World";

            WorldServer server = new WorldServer(address, tcpPort, udpPort, world);
            server.Start();
            Console.WriteLine("Server started on " + address + ", TCP port " + server.TcpPort + ", UDP port " + server.UdpPort + ", world " + world);
            File.WriteAllText("init", "");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
