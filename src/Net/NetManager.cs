// Wire framing of the game connection (TCP, both directions, little-endian), one frame a message:
//   int32   size     number of bytes after this field
//   int32   nameLen  then nameLen bytes: the command name in UTF-8 ("LOGIN", "BJ_P", ...)
//   int32   seed     } the connection token from SetConnectToken; the client sends 0/0 until the
//   uint64  session  } server's LOGIN reply has set it. The server may send 0/0; the client ignores it.
//   body    the remaining bytes: nothing, raw bytes, or one protobuf message written by Game.Serial.
// A server body may start with plain values that handlers read in order (Message.ReadInt32: 4 bytes,
// ReadInt64: 8, ReadByte: 1); Message.ReadBytes returns the rest, usually one protobuf message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace Net
{
    public delegate void MsgHandler(Message msg);

    /// <summary>
    /// The client's game connection. It connects to the host and port LoginModule stores in GameState
    /// from serverlist.xml when the first message is sent, queues what the server sends from a
    /// background thread, and hands each message to its callbacks on the main thread in OnUpdate.
    /// </summary>
    public class NetManager
    {
        // GameState key names (not addresses) under which LoginModule stores the chosen host and port.
        public const string HostKey = "192.168.1.199";
        public const string PortKey = "9703";

        private static NetManager s_Instance;

        private Dictionary<string, List<MsgHandler>> m_Callbacks = new Dictionary<string, List<MsgHandler>>();
        private LinkedQueue<Message> m_Received = new LinkedQueue<Message>();
        private int m_nSeed;
        private ulong m_nSession;

        public static NetManager GetInstance()
        {
            if (s_Instance == null)
                s_Instance = new NetManager();
            return s_Instance;
        }

        /// <summary>
        /// Adds a handler for a command; a command may have several, called in the order added.
        /// </summary>
        public void AddCallback(string name, MsgHandler handler)
        {
            List<MsgHandler> list;
            if (!m_Callbacks.TryGetValue(name, out list))
            {
                list = new List<MsgHandler>();
                m_Callbacks.Add(name, list);
            }
            if (!list.Contains(handler))
                list.Add(handler);
        }

        public void RemoveCallback(string name, MsgHandler handler)
        {
            List<MsgHandler> list;
            if (m_Callbacks.TryGetValue(name, out list))
                list.Remove(handler);
        }

        public void SendMsgToServer(string name)
        {
            SendMsgToServer(name, null);
        }

        /// <summary>
        /// msg is null (no body), a byte[] sent as it is, or a protobuf message.
        /// </summary>
        public void SendMsgToServer(string name, object msg)
        {
            byte[] body = msg as byte[];
            if (body == null && msg != null)
            {
                MemoryStream ms = new MemoryStream();
                Game.Serial.Serialize(ms, msg);
                body = ms.ToArray();
            }
            if (!EnsureConnected())
            {
                Debug.LogError("NetManager: not connected, " + name + " dropped");
                return;
            }
            if (!TcpClient.GetInstance().Send(Message.BuildFrame(name, m_nSeed, m_nSession, body)))
                Debug.LogError("NetManager: sending " + name + " failed");
        }

        /// <summary>
        /// Keeps the token the server's LOGIN reply hands out; every later frame carries it.
        /// </summary>
        public void SetConnectToken(int seed, ulong session)
        {
            m_nSeed = seed;
            m_nSession = session;
        }

        /// <summary>
        /// Drops every received message not yet handled and the old session token, before a new login.
        /// </summary>
        public void ResetMessagePool()
        {
            Message dropped;
            while (m_Received.pop(out dropped)) { }
            SetConnectToken(0, 0);
        }

        /// <summary>
        /// After a network failure: closes the connection and forgets queued messages and the token, so
        /// the next send connects afresh.
        /// </summary>
        public void ClearData()
        {
            TcpClient.GetInstance().CloseThreads();
            ResetMessagePool();
        }

        /// <summary>
        /// Called by Game every frame: dispatches every queued message to each callback of its command.
        /// Each callback reads the body from its start.
        /// </summary>
        public void OnUpdate()
        {
            Message msg;
            while (m_Received.pop(out msg))
            {
                List<MsgHandler> list;
                if (!m_Callbacks.TryGetValue(msg.Name, out list))
                {
                    GameDebug.Log("NetManager: no callback for " + msg.Name);
                    continue;
                }
                foreach (MsgHandler handler in list.ToArray())
                {
                    msg.Rewind();
                    try
                    {
                        handler(msg);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }
        }

        // Connects, or reconnects when GameState now names another server.
        private bool EnsureConnected()
        {
            string host = Convert.ToString(Game.Instance.GameState[HostKey]);
            int port = Convert.ToInt32(Game.Instance.GameState[PortKey]);
            TcpClient client = TcpClient.GetInstance();
            if (client.IsConnectedTo(host, port))
                return true;
            return client.Connect(host, port, m_Received.push);
        }
    }
}
