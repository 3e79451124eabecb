// Replacement of the BlitzBit library: the TCP client (frames: int32 payload length, int32 id, payload, little-endian).
using System;
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BlitzBit
{
    public class TcpClient
    {
        readonly PacketQueue packets = new PacketQueue();
        readonly object sendLock = new object();
        Socket socket;
        Thread thread;
        volatile bool connected;

        public bool Connected
        {
            get { return connected; }
        }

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
            packets.Clear();
        }

        /// <summary>Sends one frame; a no-op while not connected; a failed send ends the connection.</summary>
        public void Send(int id, byte[] payload)
        {
            Socket s = socket;
            if (!connected || s == null) return;
            payload = payload ?? new byte[0];
            byte[] frame = new byte[8 + payload.Length];
            BinaryPrimitives.WriteInt32LittleEndian(frame.AsSpan(0), payload.Length);
            BinaryPrimitives.WriteInt32LittleEndian(frame.AsSpan(4), id);
            payload.CopyTo(frame, 8);
            try
            {
                lock (sendLock)
                {
                    int sent = 0;
                    while (sent < frame.Length) sent += s.Send(frame, sent, frame.Length - sent, SocketFlags.None);
                }
            }
            catch (Exception)
            {
                connected = false;
            }
        }

        public void AddPacket(int id, Action<byte[]> handler)
        {
            packets.AddPacket(id, handler);
        }

        public void RunCallBacks()
        {
            packets.RunCallBacks();
        }

        void ReceiveLoop(Socket s)
        {
            byte[] header = new byte[8];
            try
            {
                while (true)
                {
                    if (!ReadExactly(s, header)) break;
                    int length = BinaryPrimitives.ReadInt32LittleEndian(header);
                    int id = BinaryPrimitives.ReadInt32LittleEndian(header.AsSpan(4));
                    if (length < 0) break;
                    byte[] payload = new byte[length];
                    if (!ReadExactly(s, payload)) break;
                    packets.Enqueue(id, payload);
                }
            }
            catch (Exception)
            {
            }
            if (socket == s) connected = false;
        }

        static bool ReadExactly(Socket s, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = s.Receive(buffer, read, buffer.Length - read, SocketFlags.None);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }
    }
}
