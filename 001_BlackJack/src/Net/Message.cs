using System.IO;

namespace Net
{
    /// <summary>
    /// One message from the server: its command name and body. Handlers read the body front to back
    /// (see the framing at the top of NetManager.cs).
    /// </summary>
    public class Message
    {
        private string m_Name;
        private int m_nSeed;
        private ulong m_nSession;
        private byte[] m_Body;
        private BinaryReader m_Reader;

        public Message(string name, int seed, ulong session, byte[] body)
        {
            m_Name = name;
            m_nSeed = seed;
            m_nSession = session;
            m_Body = body ?? new byte[0];
            m_Reader = new BinaryReader(new MemoryStream(m_Body, false));
        }

        public string Name
        {
            get { return m_Name; }
        }

        public int Seed
        {
            get { return m_nSeed; }
        }

        public ulong Session
        {
            get { return m_nSession; }
        }

        public int ReadInt32()
        {
            return m_Reader.ReadInt32();
        }

        public long ReadInt64()
        {
            return m_Reader.ReadInt64();
        }

        public byte ReadByte()
        {
            return m_Reader.ReadByte();
        }

        /// <summary>
        /// The rest of the body, usually one protobuf message.
        /// </summary>
        public byte[] ReadBytes()
        {
            Stream s = m_Reader.BaseStream;
            return m_Reader.ReadBytes((int)(s.Length - s.Position));
        }

        /// <summary>
        /// Back to the start of the body, so the next callback of the same command reads it whole.
        /// </summary>
        internal void Rewind()
        {
            m_Reader.BaseStream.Position = 0;
        }
    }
}
