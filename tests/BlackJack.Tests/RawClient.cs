extern alias server;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Net;
using TcpClient = System.Net.Sockets.TcpClient;
using SolnoVia;
using Xunit;

namespace BlackJack.Tests
{
    /// <summary>
    /// A second player for tests: a bare connection to the server stand-in speaking NetManager's
    /// framing. It logs in with a token the server issues for its account, creates its role, and
    /// keeps every frame the server sends it until a test takes it.
    /// </summary>
    public sealed class RawClient : IDisposable
    {
        static readonly ProtobufSerializer Serial = new ProtobufSerializer();

        readonly TcpClient m_Socket;
        readonly NetworkStream m_Stream;
        readonly List<Message> m_Received = new List<Message>();
        int m_nSeed;
        ulong m_nSession;

        public ulong Pid { get; private set; }

        public RawClient(server::GameServer.GameServer gameServer, string account, string name)
        {
            string token;
            lock (gameServer.State.Sync)
                token = gameServer.State.IssueToken(gameServer.State.GetOrCreateAccount(account, 0));
            m_Socket = new TcpClient("127.0.0.1", gameServer.TcpPort);
            m_Stream = m_Socket.GetStream();
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start();

            MsgLogin login = new MsgLogin();
            login.token = token;
            Send("LOGIN", login);
            Message reply = Wait("LOGIN");
            reply.ReadInt32();
            MsgSetSession session = Read<MsgSetSession>(reply);
            m_nSeed = (int)session.seed;
            m_nSession = session.session;
            MsgCreatePlayer create = new MsgCreatePlayer();
            create.name = name;
            Send("CT_PLY", create);
            Pid = Read<MsgPlayerInfo>(Wait("LPLY")).pid;
        }

        public void Send(string name, object msg = null)
        {
            byte[] body = null;
            if (msg != null)
            {
                MemoryStream stream = new MemoryStream();
                Serial.Serialize(stream, msg);
                body = stream.ToArray();
            }
            byte[] frame = Message.BuildFrame(name, m_nSeed, m_nSession, body);
            m_Stream.Write(frame, 0, frame.Length);
        }

        public void Send(string name, ulong id)
        {
            MsgInt64 msg = new MsgInt64();
            msg.dbid = id;
            Send(name, msg);
        }

        /// <summary>
        /// The oldest frame of that name received and not yet taken, or null.
        /// </summary>
        public Message Take(string name)
        {
            lock (m_Received)
            {
                Message found = m_Received.Find(m => m.Name == name);
                m_Received.Remove(found);
                return found;
            }
        }

        /// <summary>
        /// Waits (on the wall clock, for the server's thread only) for a frame of that name.
        /// </summary>
        public Message Wait(string name, double seconds = 10)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            Message found;
            while ((found = Take(name)) == null)
            {
                Assert.True(DateTime.UtcNow < end, "no " + name + " from the server");
                Thread.Sleep(1);
            }
            return found;
        }

        public static T Read<T>(Message msg) where T : class
        {
            return Serial.Deserialize(new MemoryStream(msg.ReadBytes()), null, typeof(T)) as T;
        }

        void ReadLoop()
        {
            try
            {
                Message msg;
                while ((msg = Message.ReadFrame(m_Stream)) != null)
                {
                    lock (m_Received)
                        m_Received.Add(msg);
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException || e is ObjectDisposedException))
                    throw;
            }
        }

        public void Dispose()
        {
            m_Socket.Close();
        }
    }
}
