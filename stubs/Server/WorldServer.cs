// Game server stand-in: listens on TCP and UDP and serves the protocol of src/Packet.cs and of the packet ids the game scripts send and handle, computing every reply from what clients sent.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BlitzBit;

namespace GameServer
{
    /// <summary>
    /// TCP frames: int32 payload length, int32 id, payload; UDP datagrams: int32 id, payload
    /// (little-endian). Every packet is handled under one lock around the world state.
    /// </summary>
    public class WorldServer : IDisposable
    {
        class Connection
        {
            public Socket socket;
            public Thread thread;
            public string username; // null until it joins
            public string renderData;
        }

        class Entity
        {
            public int id, type;
            public float x, y, z;
            public byte[] metaData;
            public Connection controller; // null when no client controls it
            public List<string> requesters = new List<string>(); // joiners waiting for the controller's metadata
        }

        readonly IPAddress address;
        readonly int requestedTcpPort, requestedUdpPort;
        readonly string worldFolder;
        readonly object gate = new object();
        readonly List<Connection> connections = new List<Connection>();
        readonly Dictionary<string, EndPoint> udpEndPoints = new Dictionary<string, EndPoint>();
        readonly Dictionary<int, Entity> entities = new Dictionary<int, Entity>();
        readonly Stopwatch clock = new Stopwatch();
        WorldStore store;
        Timer timeSaver;
        Socket listener, udp;
        Thread acceptThread, udpThread;
        int nextEntityId = 1;
        volatile bool running;

        public int TcpPort { get; private set; }
        public int UdpPort { get; private set; }

        public WorldServer(string address, int tcpPort, int udpPort, string worldFolder)
        {
            if (!IPAddress.TryParse(address, out this.address))
                this.address = Dns.GetHostAddresses(address).OrderBy(a => a.AddressFamily == AddressFamily.InterNetwork ? 0 : 1).First();
            requestedTcpPort = tcpPort;
            requestedUdpPort = udpPort;
            this.worldFolder = worldFolder;
        }

        /// <summary>Loads the world folder (created if missing), binds both ports and starts the threads.</summary>
        public void Start()
        {
            store = new WorldStore(worldFolder);
            listener = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            listener.Bind(new IPEndPoint(address, requestedTcpPort));
            listener.Listen(16);
            TcpPort = ((IPEndPoint)listener.LocalEndPoint).Port;
            udp = new Socket(address.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
            udp.Bind(new IPEndPoint(address, requestedUdpPort));
            UdpPort = ((IPEndPoint)udp.LocalEndPoint).Port;
            clock.Start();
            // The world's time goes on from where it was saved, and is saved every second.
            timeSaver = new Timer(_ => { lock (gate) if (running) store.SaveTime(Seconds()); }, null, 1000, 1000);
            running = true;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "Server accept" };
            acceptThread.Start();
            udpThread = new Thread(UdpLoop) { IsBackground = true, Name = "Server UDP" };
            udpThread.Start();
        }

        /// <summary>Closes every socket and waits for the threads.</summary>
        public void Stop()
        {
            if (!running) return;
            running = false;
            timeSaver.Dispose();
            lock (gate) store.SaveTime(Seconds());
            listener.Dispose();
            udp.Dispose();
            List<Connection> open;
            lock (gate) open = new List<Connection>(connections);
            foreach (Connection c in open) Close(c);
            acceptThread.Join(2000);
            udpThread.Join(2000);
            foreach (Connection c in open) c.thread.Join(2000);
        }

        public void Dispose()
        {
            Stop();
        }

        double Seconds()
        {
            return store.SavedSeconds + clock.Elapsed.TotalSeconds;
        }

        void AcceptLoop()
        {
            while (running)
            {
                Socket s;
                try
                {
                    s = listener.Accept();
                }
                catch (Exception)
                {
                    break;
                }
                s.NoDelay = true;
                s.SendTimeout = 5000;
                Connection c = new Connection { socket = s };
                c.thread = new Thread(() => ReceiveLoop(c)) { IsBackground = true, Name = "Server connection" };
                lock (gate) connections.Add(c);
                c.thread.Start();
            }
        }

        void ReceiveLoop(Connection c)
        {
            try
            {
                NetworkStream stream = new NetworkStream(c.socket);
                while (running)
                {
                    int id;
                    byte[] payload = Frame.Read(stream, out id);
                    lock (gate)
                    {
                        try
                        {
                            Handle(c, id, payload);
                        }
                        catch (Exception e)
                        {
                            // A malformed payload is dropped.
                            Console.Error.WriteLine("Server: packet " + id + " dropped: " + e.Message);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            Close(c);
            lock (gate) Leave(c);
        }

        void UdpLoop()
        {
            byte[] buffer = new byte[65536];
            while (running)
            {
                EndPoint from = new IPEndPoint(address.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0);
                int n;
                try
                {
                    n = udp.ReceiveFrom(buffer, ref from);
                }
                catch (SocketException e) when (running && e.SocketErrorCode == SocketError.ConnectionReset)
                {
                    continue;
                }
                catch (Exception)
                {
                    break;
                }
                if (n < 4 || BinaryPrimitives.ReadInt32LittleEndian(buffer) != 0) continue;
                byte[] datagram = buffer.AsSpan(0, n).ToArray();
                string username;
                try
                {
                    username = new BlitPacket(datagram.AsSpan(4).ToArray()).GetString();
                }
                catch (Exception)
                {
                    continue;
                }
                lock (gate)
                {
                    udpEndPoints[username] = from;
                    foreach (KeyValuePair<string, EndPoint> e in udpEndPoints)
                    {
                        if (e.Key == username || !connections.Any(c => c.username == e.Key)) continue;
                        try
                        {
                            udp.SendTo(datagram, e.Value);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        void Close(Connection c)
        {
            try { c.socket.Shutdown(SocketShutdown.Both); } catch (Exception) { }
            c.socket.Dispose();
        }

        // Everything below runs under the lock.

        void Send(Connection c, int id, byte[] payload)
        {
            try
            {
                Frame.Write(c.socket, id, payload);
            }
            catch (Exception)
            {
                // A client that cannot take its data is dropped; its receive loop then makes it leave.
                Close(c);
            }
        }

        IEnumerable<Connection> Joined()
        {
            return connections.Where(c => c.username != null).ToList();
        }

        void SendToAll(int id, byte[] payload)
        {
            foreach (Connection c in Joined()) Send(c, id, payload);
        }

        void SendToOthers(Connection sender, int id, byte[] payload)
        {
            foreach (Connection c in Joined()) if (c != sender) Send(c, id, payload);
        }

        void SendToUser(string username, int id, byte[] payload)
        {
            foreach (Connection c in Joined()) if (c.username == username) Send(c, id, payload);
        }

        static byte[] Message(string text)
        {
            BlitPacket p = new BlitPacket();
            p.Append(text);
            return p.ToArray();
        }

        byte[] SpawnPacket(Entity e)
        {
            BlitPacket p = new BlitPacket();
            p.Append(e.id);
            p.Append(e.type);
            p.Append(e.x);
            p.Append(e.y);
            p.Append(e.z);
            p.Append(e.metaData);
            p.Append(e.controller == null ? "" : e.controller.username);
            return p.ToArray();
        }

        static byte[] ControlPacket(Entity e)
        {
            BlitPacket p = new BlitPacket();
            p.Append(e.id);
            p.Append(e.controller == null ? "" : e.controller.username);
            return p.ToArray();
        }

        static byte[] BlockPacket(int x, int y, int z, byte[] data)
        {
            BlitPacket p = new BlitPacket();
            p.Append(x);
            p.Append(y);
            p.Append(z);
            p.Append(data);
            return p.ToArray();
        }

        void Handle(Connection c, int id, byte[] payload)
        {
            BlitPacket p = new BlitPacket(payload);
            switch (id)
            {
                case Packet.Join:
                    if (c.username == null) Join(c, p.GetString(), p.GetString());
                    break;
                case 0: // position: string username, 5 floats
                    SendToOthers(c, 0, payload);
                    break;
                case 5: // chunk request: int cx, cy, cz
                {
                    int cx = p.GetInt32(), cy = p.GetInt32(), cz = p.GetInt32();
                    BlitPacket reply = new BlitPacket();
                    reply.Append(cx);
                    reply.Append(cy);
                    reply.Append(cz);
                    reply.Append(store.GetChunk(cx, cy, cz));
                    Send(c, Packet.ChunkData, reply.ToArray());
                    break;
                }
                case Packet.BlockEdit:
                case Packet.BlockToggle:
                {
                    int x = p.GetInt32(), y = p.GetInt32(), z = p.GetInt32();
                    store.Edit(x, y, z, p.GetUInt16());
                    SendToOthers(c, id == Packet.BlockEdit ? 7 : 9, payload);
                    break;
                }
                case Packet.Chat:
                    SendToAll(28, Message((c.username ?? "?") + ": " + p.GetString()));
                    break;
                case Packet.NoNameChat:
                    SendToAll(28, Message(p.GetString()));
                    break;
                case Packet.TimeGet:
                {
                    BlitPacket reply = new BlitPacket();
                    reply.Append(WorldStore.Day(Seconds(), out int dayCount));
                    reply.Append(dayCount);
                    Send(c, Packet.TimeSet, reply.ToArray());
                    break;
                }
                case 32: // command: string line
                {
                    string line = p.GetString().Trim();
                    int space = line.IndexOf(' ');
                    Send(c, 28, Message("Unknown command: " + (space < 0 ? line : line.Substring(0, space))));
                    break;
                }
                case 30: // open furnace: int x, y, z
                case (int)ClientPackets.OpenChest:
                {
                    int x = p.GetInt32(), y = p.GetInt32(), z = p.GetInt32();
                    string kind = id == 30 ? "furnace" : "chest";
                    Send(c, id == 30 ? 29 : 25, BlockPacket(x, y, z, store.GetBlockData(kind, x, y, z)));
                    break;
                }
                case 31: // furnace save: int x, y, z, byte[] data
                case Packet.ChestSave:
                {
                    int x = p.GetInt32(), y = p.GetInt32(), z = p.GetInt32();
                    store.SetBlockData(id == 31 ? "furnace" : "chest", x, y, z, p.GetByteArray());
                    break;
                }
                case 41: // metadata set: string key, byte[] data
                    store.SetMetaData(p.GetString(), p.GetByteArray());
                    break;
                case 42: // metadata request: string key
                {
                    string key = p.GetString();
                    BlitPacket reply = new BlitPacket();
                    reply.Append(key);
                    reply.Append(store.GetMetaData(key));
                    Send(c, 43, reply.ToArray());
                    break;
                }
                case 44: // door state: float x, y, z, string state
                    SendToAll(44, payload);
                    break;
                case 36: // particle
                    SendToAll(37, payload);
                    break;
                case 38: // sound
                    SendToAll(39, payload);
                    break;
                case 34: // player hit: string target, string attacker, int damage
                    SendToUser(p.GetString(), 35, payload);
                    break;
                case 33: // player data, raw
                    if (c.username != null) store.SetPlayerData(c.username, payload);
                    break;
                case Packet.EntityCreate:
                {
                    Entity e = new Entity { id = nextEntityId++, type = p.GetInt32(), x = p.GetSingle(), y = p.GetSingle(), z = p.GetSingle(), metaData = p.GetByteArray(), controller = c };
                    entities[e.id] = e;
                    SendToAll(Packet.EntitySpawn, SpawnPacket(e));
                    break;
                }
                case Packet.EntityDelete:
                {
                    int entityId = p.GetInt32();
                    if (entities.Remove(entityId)) SendToAll(Packet.EntityDespawn, payload);
                    break;
                }
                case Packet.EntityAttack:
                    SendToAll(Packet.EntityAttacked, payload);
                    break;
                case Packet.EntityInteract:
                    SendToAll(Packet.EntityInteracted, payload);
                    break;
                case Packet.EntityMove:
                {
                    if (entities.TryGetValue(p.GetInt32(), out Entity e))
                    {
                        e.x = p.GetSingle();
                        e.y = p.GetSingle();
                        e.z = p.GetSingle();
                        SendToOthers(c, Packet.EntityMoved, payload);
                    }
                    break;
                }
                case Packet.EntityMetaReply:
                {
                    if (entities.TryGetValue(p.GetInt32(), out Entity e))
                    {
                        string requester = p.GetString();
                        e.metaData = p.GetByteArray();
                        e.requesters.Remove(requester);
                        SendToUser(requester, Packet.EntitySpawn, SpawnPacket(e));
                    }
                    break;
                }
            }
        }

        void Join(Connection c, string username, string renderData)
        {
            foreach (Connection other in Joined())
            {
                BlitPacket join = new BlitPacket();
                join.Append(other.username);
                join.Append(other.renderData);
                Send(c, 1, join.ToArray());
            }
            c.username = username;
            c.renderData = renderData;
            Send(c, Packet.PlayerData, store.GetPlayerData(username));
            foreach (Entity e in entities.Values)
            {
                if (e.controller == null)
                {
                    // An entity nobody controls is handed to the newcomer.
                    e.controller = c;
                    Send(c, Packet.EntitySpawn, SpawnPacket(e));
                }
                else
                {
                    e.requesters.Add(username);
                    BlitPacket request = new BlitPacket();
                    request.Append(e.id);
                    request.Append(username);
                    Send(e.controller, Packet.EntityMetaRequest, request.ToArray());
                }
            }
            BlitPacket joined = new BlitPacket();
            joined.Append(username);
            joined.Append(renderData);
            SendToOthers(c, 1, joined.ToArray());
        }

        void Leave(Connection c)
        {
            if (!connections.Remove(c) || c.username == null) return;
            string username = c.username;
            c.username = null;
            if (!running) return;
            if (!connections.Any(o => o.username == username)) udpEndPoints.Remove(username);
            SendToAll(2, Message(username));
            Connection heir = Joined().FirstOrDefault();
            foreach (Entity e in entities.Values)
            {
                if (e.controller != c) continue;
                e.controller = heir;
                // Joiners that asked the leaver for fresh metadata get the stored one.
                foreach (string requester in e.requesters) SendToUser(requester, Packet.EntitySpawn, SpawnPacket(e));
                e.requesters.Clear();
                if (heir != null) SendToAll(Packet.EntityControl, ControlPacket(e));
            }
        }
    }
}
