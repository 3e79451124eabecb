// Replacement of the BlitzBit library: the TCP client (frames: int32 payload length, int32 id, payload, little-endian).
using System;
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BlitzBit
{
    public class TcpClient : PacketQueue
    {
        readonly object sendLock = new object();
        Socket socket;
        Thread thread;

        /// <summary>Connects (IPv4 addresses first, 5 s timeout each) and starts the receive thread; false when it cannot connect.</summary>
        public bool Connect(string host, int port)
        {
            Disconnect();
            IPAddress[] addresses;
            try
            {
                addresses = Dns.GetHostAddresses(host);
            }
            catch (Exception)
            {
                return false;
            }
            Array.Sort(addresses, (a, b) => (a.AddressFamily == AddressFamily.InterNetwork ? 0 : 1) - (b.AddressFamily == AddressFamily.InterNetwork ? 0 : 1));
            foreach (IPAddress address in addresses)
            {
                Socket s = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                try
                {
                    if (!s.ConnectAsync(address, port).Wait(5000)) throw new TimeoutException();
                    s.NoDelay = true;
                    socket = s;
                    connected = true;
                    thread = new Thread(() => ReceiveLoop(s)) { IsBackground = true, Name = "BlitzBit TCP receive" };
                    thread.Start();
                    return true;
                }
                catch (Exception)
                {
                    s.Dispose();
                }
            }
            return false;
        }

        public void Disconnect()
        {
            connected = false;
            Socket s = socket;
            socket = null;
            if (s != null)
            {
                try { s.Shutdown(SocketShutdown.Both); } catch (Exception) { }
                s.Dispose();
            }
            if (thread != null && thread != Thread.CurrentThread) thread.Join(1000);
            thread = null;
            Clear();
        }

        /// <summary>Sends one frame; a no-op while not connected; a failed send ends the connection.</summary>
        public void Send(int id, byte[] payload)
        {
            Socket s = socket;
            if (!connected || s == null) return;
            try
            {
                lock (sendLock) Frame.Write(s, id, payload ?? new byte[0]);
            }
            catch (Exception)
            {
                connected = false;
            }
        }

        void ReceiveLoop(Socket s)
        {
            try
            {
                NetworkStream stream = new NetworkStream(s);
                while (true)
                {
                    int id;
                    byte[] payload = Frame.Read(stream, out id);
                    Enqueue(id, payload);
                }
            }
            catch (Exception)
            {
            }
            if (socket == s) connected = false;
        }
    }
}
