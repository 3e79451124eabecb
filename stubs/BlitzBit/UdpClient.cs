// Replacement of the BlitzBit library: the UDP client (datagrams: int32 id, payload, little-endian).
using System;
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BlitzBit
{
    public class UdpClient : PacketQueue
    {
        Socket socket;
        Thread thread;

        /// <summary>Binds a socket and connects it to the host (an IPv4 address first); false when the host cannot be resolved.</summary>
        public bool Connect(string host, int port)
        {
            Disconnect();
            try
            {
                IPAddress[] addresses = Dns.GetHostAddresses(host);
                if (addresses.Length == 0) return false;
                IPAddress address = Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses[0];
                Socket s = new Socket(address.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
                s.Connect(address, port);
                socket = s;
                connected = true;
                thread = new Thread(() => ReceiveLoop(s)) { IsBackground = true, Name = "BlitzBit UDP receive" };
                thread.Start();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Disconnect()
        {
            connected = false;
            Socket s = socket;
            socket = null;
            if (s != null) s.Dispose();
            if (thread != null && thread != Thread.CurrentThread) thread.Join(1000);
            thread = null;
            Clear();
        }

        /// <summary>Sends one datagram; a no-op while not connected; never throws.</summary>
        public void Send(int id, byte[] payload)
        {
            Socket s = socket;
            if (!connected || s == null) return;
            payload = payload ?? new byte[0];
            byte[] datagram = new byte[4 + payload.Length];
            BinaryPrimitives.WriteInt32LittleEndian(datagram, id);
            payload.CopyTo(datagram, 4);
            try
            {
                s.Send(datagram);
            }
            catch (Exception)
            {
            }
        }

        void ReceiveLoop(Socket s)
        {
            byte[] buffer = new byte[65536];
            while (true)
            {
                int n;
                try
                {
                    n = s.Receive(buffer);
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.ConnectionRefused || e.SocketErrorCode == SocketError.ConnectionReset)
                {
                    // An ICMP "port unreachable" for an earlier datagram: the socket itself is fine.
                    continue;
                }
                catch (Exception)
                {
                    break;
                }
                if (n < 4) continue;
                Enqueue(BinaryPrimitives.ReadInt32LittleEndian(buffer), buffer.AsSpan(4, n - 4).ToArray());
            }
            if (socket == s) connected = false;
        }
    }
}
