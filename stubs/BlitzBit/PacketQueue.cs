// Replacement of the BlitzBit library: the base of TcpClient and UdpClient, their connection state, handler table and received-packet queue.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace BlitzBit
{
    /// <summary>
    /// One handler per id (a later AddPacket replaces it). The receive thread queues packets; the
    /// game thread runs their handlers in RunCallBacks. A packet with no handler is dropped.
    /// </summary>
    public abstract class PacketQueue
    {
        protected volatile bool connected;

        public bool Connected
        {
            get { return connected; }
        }

        readonly Dictionary<int, Action<byte[]>> handlers = new Dictionary<int, Action<byte[]>>();
        readonly ConcurrentQueue<KeyValuePair<int, byte[]>> queue = new ConcurrentQueue<KeyValuePair<int, byte[]>>();

        public void AddPacket(int id, Action<byte[]> handler)
        {
            lock (handlers) handlers[id] = handler;
        }

        protected void Enqueue(int id, byte[] payload)
        {
            queue.Enqueue(new KeyValuePair<int, byte[]>(id, payload));
        }

        protected void Clear()
        {
            queue.Clear();
        }

        public void RunCallBacks()
        {
            // Only the packets queued so far run, so a handler that makes traffic cannot keep this busy.
            int count = queue.Count;
            for (int i = 0; i < count && queue.TryDequeue(out KeyValuePair<int, byte[]> packet); i++)
            {
                Action<byte[]> handler;
                lock (handlers) handlers.TryGetValue(packet.Key, out handler);
                if (handler == null) continue;
                try
                {
                    handler(packet.Value);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("BlitzBit: the handler of packet " + packet.Key + " failed: " + e);
                }
            }
        }
    }
}
