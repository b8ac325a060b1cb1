using System.IO;
using System.Text;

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

        public static byte[] BuildFrame(string name, int seed, ulong session, byte[] body)
        {
            byte[] nameBytes = Encoding.UTF8.GetBytes(name);
            int bodyLength = body == null ? 0 : body.Length;
            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write(4 + nameBytes.Length + 4 + 8 + bodyLength);
            writer.Write(nameBytes.Length);
            writer.Write(nameBytes);
            writer.Write(seed);
            writer.Write(session);
            if (bodyLength > 0)
                writer.Write(body);
            writer.Flush();
            return ms.ToArray();
        }

        /// <summary>
        /// Reads one frame (the framing is at the top of NetManager.cs); null when the stream ends before a frame starts.
        /// </summary>
        public static Message ReadFrame(Stream stream)
        {
            byte[] sizeBytes = ReadExactly(stream, 4);
            if (sizeBytes == null)
                return null;
            int size = System.Buffers.Binary.BinaryPrimitives.ReadInt32LittleEndian(sizeBytes);
            if (size < 16)
                throw new InvalidDataException("frame too short: " + size);
            byte[] frame = ReadExactly(stream, size);
            if (frame == null)
                throw new EndOfStreamException();
            BinaryReader reader = new BinaryReader(new MemoryStream(frame));
            int nameLength = reader.ReadInt32();
            if (nameLength < 0 || nameLength > size - 16)
                throw new InvalidDataException("bad command name length: " + nameLength);
            string name = Encoding.UTF8.GetString(reader.ReadBytes(nameLength));
            int seed = reader.ReadInt32();
            ulong session = reader.ReadUInt64();
            byte[] body = reader.ReadBytes(size - 16 - nameLength);
            return new Message(name, seed, session, body);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }
    }
}
