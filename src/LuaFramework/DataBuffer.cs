using System.IO;
using System.Text;

namespace LuaFramework {
    /// <summary>
    /// Growable binary buffer for Lua messages: one stream, written at its end and read from a
    /// separate read position. Numbers are little-endian (BinaryWriter), a boolean is one byte, a
    /// string is its UTF-8 byte count as an Int32 followed by the bytes, a buffer written with
    /// WriteBuffer is its length as an Int32 followed by its bytes; WriteBytes writes raw bytes.
    /// </summary>
    public class DataBuffer {
        MemoryStream stream = new MemoryStream();
        BinaryWriter writer;
        BinaryReader reader;
        long readPosition;

        static DataBuffer() {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public DataBuffer() {
            writer = new BinaryWriter(stream, Encoding.UTF8);
            reader = new BinaryReader(stream, Encoding.UTF8);
        }

        public static Encoding BIG5Encoding {
            get { return Encoding.GetEncoding("big5"); }
        }

        public static Encoding UnicodeEncoding {
            get { return Encoding.Unicode; }
        }

        /// <summary>
        /// Bytes held, read or not.
        /// </summary>
        public int length {
            get { return (int)stream.Length; }
        }

        BinaryWriter Writer() {
            stream.Position = stream.Length;
            return writer;
        }

        BinaryReader Reader() {
            stream.Position = readPosition;
            return reader;
        }

        public void WriteBoolean(bool v) { Writer().Write(v); }
        public void WriteByte(byte v) { Writer().Write(v); }
        public void WriteUInt16(ushort v) { Writer().Write(v); }
        public void WriteUInt32(uint v) { Writer().Write(v); }
        public void WriteInt32(int v) { Writer().Write(v); }
        public void WriteInt64(long v) { Writer().Write(v); }
        public void WriteFloat(float v) { Writer().Write(v); }
        public void WriteDouble(double v) { Writer().Write(v); }
        public void WriteBytes(byte[] v) { Writer().Write(v); }
        public void WriteBytes(byte[] v, int offset, int count) { Writer().Write(v, offset, count); }

        public void WriteString(string v) {
            byte[] bytes = Encoding.UTF8.GetBytes(v);
            WriteInt32(bytes.Length);
            WriteBytes(bytes);
        }

        public void WriteBuffer(DataBuffer v) {
            byte[] bytes = v.ToBytes();
            WriteInt32(bytes.Length);
            WriteBytes(bytes);
        }

        public bool ReadBoolean() { return Read(Reader().ReadBoolean()); }
        public byte ReadByte() { return Read(Reader().ReadByte()); }
        public ushort ReadUInt16() { return Read(Reader().ReadUInt16()); }
        public uint ReadUInt32() { return Read(Reader().ReadUInt32()); }
        public int ReadInt32() { return Read(Reader().ReadInt32()); }
        public long ReadInt64() { return Read(Reader().ReadInt64()); }
        public float ReadFloat() { return Read(Reader().ReadSingle()); }
        public double ReadDouble() { return Read(Reader().ReadDouble()); }

        /// <summary>
        /// Every byte not read yet.
        /// </summary>
        public byte[] ReadBytes() {
            return Read(Reader().ReadBytes((int)(stream.Length - readPosition)));
        }

        /// <summary>
        /// Reads up to count bytes into buffer; returns how many were read.
        /// </summary>
        public int ReadBytes(byte[] buffer, int count) {
            return ReadBytes(buffer, 0, count);
        }

        public int ReadBytes(byte[] buffer, int offset, int count) {
            return Read(Reader().Read(buffer, offset, count));
        }

        public string ReadString() {
            int count = ReadInt32();
            return Encoding.UTF8.GetString(Read(Reader().ReadBytes(count)));
        }

        public DataBuffer ReadBuffer() {
            DataBuffer buffer = new DataBuffer();
            int count = ReadInt32();
            buffer.WriteBytes(Read(Reader().ReadBytes(count)));
            return buffer;
        }

        T Read<T>(T value) {
            readPosition = stream.Position;
            return value;
        }

        /// <summary>
        /// Moves the read position; origin is a SeekOrigin (0 begin, 1 current, 2 end).
        /// </summary>
        public void Seek(int offset, int origin) {
            long from = origin == (int)SeekOrigin.Begin ? 0 : origin == (int)SeekOrigin.Current ? readPosition : stream.Length;
            readPosition = from + offset;
        }

        public byte[] ToBytes() {
            writer.Flush();
            return stream.ToArray();
        }

        public void Flush() {
            writer.Flush();
        }

        public void Clear() {
            stream.SetLength(0);
            readPosition = 0;
        }

        public void Close() {
            writer.Close();
            reader.Close();
        }
    }
}
