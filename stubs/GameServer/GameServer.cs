// Stand-in game server: the TCP side (NetManager's framing, connections, the command table) and start/stop.
using System;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SolnoVia;

namespace GameServer
{
    /// <summary>
    /// One frame from the client: command name, the token pair it carries, and the body.
    /// </summary>
    public class Frame
    {
        public string Name;
        public int Seed;
        public ulong Session;
        public byte[] Body;

        /// <summary>
        /// The body as one protobuf message.
        /// </summary>
        public T Read<T>() where T : class
        {
            return GameServer.Serializer.Deserialize(new MemoryStream(Body), null, typeof(T)) as T;
        }
    }

    /// <summary>
    /// A reply body: plain little-endian values the client reads in order, then at most one protobuf
    /// message (read by Message.ReadBytes).
    /// </summary>
    public class Body
    {
        private MemoryStream m_Stream = new MemoryStream();
        private BinaryWriter m_Writer;

        public Body()
        {
            m_Writer = new BinaryWriter(m_Stream);
        }

        public Body Int32(int value)
        {
            m_Writer.Write(value);
            return this;
        }

        public Body Int64(long value)
        {
            m_Writer.Write(value);
            return this;
        }

        public Body Byte(byte value)
        {
            m_Writer.Write(value);
            return this;
        }

        public Body Proto(object msg)
        {
            m_Writer.Flush();
            GameServer.Serializer.Serialize(m_Stream, msg);
            return this;
        }

        public byte[] ToArray()
        {
            m_Writer.Flush();
            return m_Stream.ToArray();
        }
    }

    /// <summary>
    /// One client connection and the session its LOGIN opened (null before that).
    /// </summary>
    public class Connection
    {
        private readonly TcpClient m_Socket;
        private readonly NetworkStream m_Stream;
        private readonly object m_SendLock = new object();

        public Session Session;

        public Connection(TcpClient socket)
        {
            m_Socket = socket;
            m_Stream = socket.GetStream();
        }

        public Player Player
        {
            get { return Session == null ? null : Session.Player; }
        }

        public NetworkStream Stream
        {
            get { return m_Stream; }
        }

        public void Send(string name)
        {
            Send(name, (byte[])null);
        }

        public void Send(string name, Body body)
        {
            Send(name, body.ToArray());
        }

        public void Send(string name, byte[] body)
        {
            // The server may send 0/0 as the token; the client does not check it.
            byte[] frame = Net.Message.BuildFrame(name, 0, 0, body);
            lock (m_SendLock)
            {
                try
                {
                    m_Stream.Write(frame, 0, frame.Length);
                }
                catch (Exception e)
                {
                    if (!(e is IOException || e is ObjectDisposedException))
                        throw;
                }
            }
        }

        /// <summary>
        /// ERR: the TErrorType code, then the Int64 that some codes carry.
        /// </summary>
        public void SendError(TErrorType code, long? extra = null)
        {
            Body body = new Body().Int32((int)code);
            if (extra.HasValue)
                body.Int64(extra.Value);
            Send("ERR", body);
        }

        public void Close()
        {
            m_Socket.Close();
        }
    }

    /// <summary>
    /// What a command needs before its handler runs.
    /// </summary>
    public enum Need
    {
        Nothing,
        Login,
        Role
    }

    public delegate void CommandHandler(Connection conn, Frame frame);

    /// <summary>
    /// The stand-in game server: HTTP pages and the TCP game connection on 127.0.0.1, answering from
    /// State. Start it, use TcpPort/HttpPort, Stop it.
    /// </summary>
    public partial class GameServer
    {
        // Pushes SyncTime to every logged-in connection this often.
        public const int SyncTimeSeconds = 60;

        public static readonly ProtobufSerializer Serializer = new ProtobufSerializer();

        private class Command
        {
            public Need Need;
            public CommandHandler Handler;
        }

        private readonly Dictionary<string, Command> m_Commands = new Dictionary<string, Command>();
        private readonly List<Connection> m_Connections = new List<Connection>();
        private TcpListener m_Listener;
        private Thread m_AcceptThread;
        private Timer m_TimeTimer;
        private volatile bool m_bRunning;

        public State State { get; private set; }
        public int TcpPort { get; private set; }

        public GameServer()
        {
            State = new State();
            // Each area of the game (Login.cs, ...) is a static class with Register(GameServer).
            foreach (Type type in typeof(GameServer).Assembly.GetTypes())
            {
                MethodInfo register = type.IsAbstract && type.IsSealed ? type.GetMethod("Register", new[] { typeof(GameServer) }) : null;
                if (register != null)
                    register.Invoke(null, new object[] { this });
            }
        }

        public void AddCommand(string name, Need need, CommandHandler handler)
        {
            Command command = new Command();
            command.Need = need;
            command.Handler = handler;
            m_Commands[name] = command;
        }

        /// <summary>
        /// Listens on 127.0.0.1; a port of 0 picks a free one (see TcpPort and HttpPort).
        /// </summary>
        public void Start(int tcpPort, int httpPort)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, tcpPort);
            m_Listener.Start();
            TcpPort = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            m_bRunning = true;
            StartHttp(httpPort);
            m_AcceptThread = new Thread(AcceptLoop);
            m_AcceptThread.IsBackground = true;
            m_AcceptThread.Name = "GameServer.Accept";
            m_AcceptThread.Start();
            m_TimeTimer = new Timer(state => PushTime(), null, SyncTimeSeconds * 1000, SyncTimeSeconds * 1000);
            Log("listening: tcp 127.0.0.1:" + TcpPort + ", http " + HttpBase);
        }

        public void Stop()
        {
            if (!m_bRunning)
                return;
            m_bRunning = false;
            m_TimeTimer.Dispose();
            m_Listener.Stop();
            StopHttp();
            Connection[] open;
            lock (m_Connections)
            {
                open = m_Connections.ToArray();
            }
            foreach (Connection conn in open)
                conn.Close();
            m_AcceptThread.Join(1000);
        }

        /// <summary>
        /// SPLY: sends the player's current data to each of its connections.
        /// </summary>
        public void PushPlayer(Player player)
        {
            lock (State.Sync)
            {
                foreach (Connection conn in ConnectionsOf(player))
                    conn.Send("SPLY", new Body().Proto(State.Info(player)));
            }
        }

        /// <summary>
        /// SyncTime: the server time (Int32 Unix seconds) to every logged-in connection.
        /// </summary>
        public void PushTime()
        {
            lock (State.Sync)
            {
                Connection[] open;
                lock (m_Connections)
                {
                    open = m_Connections.ToArray();
                }
                foreach (Connection conn in open)
                {
                    if (conn.Session != null)
                        conn.Send("SyncTime", new Body().Int32((int)State.Now));
                }
            }
        }

        public List<Connection> ConnectionsOf(Player player)
        {
            List<Connection> found = new List<Connection>();
            lock (m_Connections)
            {
                foreach (Connection conn in m_Connections)
                {
                    if (conn.Player == player)
                        found.Add(conn);
                }
            }
            return found;
        }

        public static void Log(string text)
        {
            Console.WriteLine("[GameServer] " + text);
        }

        private void AcceptLoop()
        {
            while (m_bRunning)
            {
                TcpClient socket;
                try
                {
                    socket = m_Listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    if (m_bRunning)
                        continue;
                    return;
                }
                socket.NoDelay = true;
                Connection conn = new Connection(socket);
                lock (m_Connections)
                {
                    m_Connections.Add(conn);
                }
                Thread thread = new Thread(() => ReceiveLoop(conn));
                thread.IsBackground = true;
                thread.Name = "GameServer.Connection";
                thread.Start();
            }
        }

        private void ReceiveLoop(Connection conn)
        {
            try
            {
                while (true)
                {
                    Frame frame = ReadFrame(conn.Stream);
                    if (frame == null)
                        break;
                    Dispatch(conn, frame);
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException || e is ObjectDisposedException || e is SocketException))
                    Log("connection failed: " + e);
            }
            lock (m_Connections)
            {
                m_Connections.Remove(conn);
            }
            lock (State.Sync)
            {
                State.CloseSession(conn.Session);
            }
            conn.Close();
        }

        private void Dispatch(Connection conn, Frame frame)
        {
            Command command;
            if (!m_Commands.TryGetValue(frame.Name, out command))
            {
                Log("unknown command " + frame.Name + " (" + frame.Body.Length + " bytes), ignored");
                return;
            }
            lock (State.Sync)
            {
                // A frame must carry the token pair its connection's LOGIN handed out.
                Session session = conn.Session;
                bool loggedIn = session != null && frame.Session == session.Id && (uint)frame.Seed == session.Seed;
                if (command.Need != Need.Nothing && !loggedIn)
                {
                    conn.SendError(TErrorType.TER_RELOGIN);
                    return;
                }
                if (command.Need == Need.Role && !session.Player.HasRole)
                {
                    conn.Send("PLY_NULL");
                    return;
                }
                try
                {
                    command.Handler(conn, frame);
                }
                catch (Exception e)
                {
                    // A body that does not decode is logged and dropped; the connection stays.
                    Log(frame.Name + " failed: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Reads one frame with the client's own framing (Net.Message); null when the stream ends.
        /// </summary>
        public static Frame ReadFrame(Stream stream)
        {
            Net.Message message = Net.Message.ReadFrame(stream);
            if (message == null)
                return null;
            Frame frame = new Frame();
            frame.Name = message.Name;
            frame.Seed = message.Seed;
            frame.Session = message.Session;
            frame.Body = message.ReadBytes();
            return frame;
        }
    }
}
