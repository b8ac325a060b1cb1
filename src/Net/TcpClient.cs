/*
 * Keeps one TCP connection at a time, plus a background thread that reads frames from it with
 * Message.ReadFrame and passes each to the callback given to Connect. One lock guards the socket,
 * stream, host, port and thread fields, which Send, CloseThreads and the reading thread all
 * change. Each reading thread carries its own socket and compares it with m_Socket, so a thread
 * left from a replaced connection neither delivers messages nor closes the newer socket. Until
 * Connect succeeds, Send returns false.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace Net
{
    /// <summary>
    /// Owns the game's TCP socket and the thread that reads frames from it for NetManager.
    /// </summary>
    public class TcpClient
    {
        private const int ConnectTimeoutMs = 5000;

        private static TcpClient s_Instance;

        private readonly object m_Lock = new object();
        private System.Net.Sockets.TcpClient m_Socket;
        private NetworkStream m_Stream;
        private Thread m_RecvThread;
        private string m_Host;
        private int m_nPort;

        public static TcpClient GetInstance()
        {
            if (s_Instance == null)
                s_Instance = new TcpClient();
            return s_Instance;
        }

        public bool IsConnectedTo(string host, int port)
        {
            lock (m_Lock)
            {
                return m_Socket != null && m_Socket.Connected && m_Host == host && m_nPort == port;
            }
        }

        /// <summary>
        /// Closes any old connection, connects, and starts the reading thread, which hands each
        /// received message to onReceive until the connection ends.
        /// </summary>
        public bool Connect(string host, int port, Action<Message> onReceive)
        {
            CloseThreads();
            System.Net.Sockets.TcpClient socket = new System.Net.Sockets.TcpClient();
            try
            {
                // Wait returns false once 5000 ms pass; a refused connection makes Wait throw an
                // AggregateException, so the log below uses GetBaseException to show the socket
                // error.
                if (!socket.ConnectAsync(host, port).Wait(ConnectTimeoutMs))
                    throw new TimeoutException("connect timed out");
            }
            catch (Exception e)
            {
                socket.Close();
                Debug.LogError("TcpClient: cannot connect to " + host + ":" + port + ": "
                    + e.GetBaseException().Message);
                return false;
            }
            socket.NoDelay = true;
            lock (m_Lock)
            {
                m_Socket = socket;
                m_Stream = socket.GetStream();
                m_Host = host;
                m_nPort = port;
                // The thread captures this local stream and socket, not the fields, which a later
                // Connect or Close replaces or nulls.
                NetworkStream stream = m_Stream;
                m_RecvThread = new Thread(() => ReceiveLoop(socket, stream, onReceive));
                // A background thread does not keep the process alive on exit.
                m_RecvThread.IsBackground = true;
                m_RecvThread.Name = "Net.TcpClient";
                m_RecvThread.Start();
            }
            return true;
        }

        public bool Send(byte[] frame)
        {
            lock (m_Lock)
            {
                if (m_Stream == null)
                    return false;
                try
                {
                    m_Stream.Write(frame, 0, frame.Length);
                    return true;
                }
                catch (Exception e)
                {
                    Debug.LogError("TcpClient: send failed: " + e.Message);
                    // Dropping the socket makes IsConnectedTo false, so NetManager's next send
                    // reconnects.
                    Close();
                    return false;
                }
            }
        }

        /// <summary>
        /// Closes the socket, which ends the reading thread.
        /// </summary>
        public void CloseThreads()
        {
            Thread thread;
            lock (m_Lock)
            {
                thread = m_RecvThread;
                m_RecvThread = null;
                Close();
            }
            // The join happens outside the lock because the reading thread takes m_Lock before it
            // ends. Closing the socket makes ReadFrame throw, so the wait is normally short and
            // never longer than one second.
            if (thread != null && thread != Thread.CurrentThread)
                thread.Join(1000);
        }

        private void Close()
        {
            if (m_Socket != null)
                m_Socket.Close();
            m_Socket = null;
            m_Stream = null;
            m_Host = null;
        }

        private void ReceiveLoop(System.Net.Sockets.TcpClient socket, NetworkStream stream,
            Action<Message> onReceive)
        {
            try
            {
                while (true)
                {
                    Message msg = Message.ReadFrame(stream);
                    if (msg == null)
                        break;
                    lock (m_Lock)
                    {
                        // A message read after this connection was replaced or closed is dropped.
                        if (m_Socket != socket)
                            return;
                        // Checking the socket and delivering under one lock means that no message
                        // is queued after Close or Connect has replaced this connection.
                        onReceive(msg);
                    }
                }
            }
            catch (Exception e)
            {
                // These exception types are the normal ending when the peer or Close shuts the
                // socket. A malformed frame's InvalidDataException is not one of them, so it is
                // logged.
                if (!(e is IOException || e is ObjectDisposedException || e is SocketException))
                    Debug.LogException(e);
            }
            lock (m_Lock)
            {
                // Only the thread of the current connection clears the fields; an older thread
                // leaves a newer connection alone.
                if (m_Socket == socket)
                {
                    Debug.LogWarning("TcpClient: connection to " + m_Host + ":" + m_nPort + " closed");
                    Close();
                }
            }
        }
    }
}
