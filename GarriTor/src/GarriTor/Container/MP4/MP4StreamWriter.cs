using System.IO;
using System.Text;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Writes numbers most significant byte first and counts every byte it emits in BytesWritten.
    /// Without a stream it buffers in memory, and WriteTo appends the buffer to another writer.
    /// </summary>
    public class MP4StreamWriter
    {
        public long BytesWritten;

        public Stream stream;

        public MP4StreamWriter()
        {
            stream = new MemoryStream();
        }

        public MP4StreamWriter(byte[] buffer)
        {
            stream = new MemoryStream(buffer);
        }

        public MP4StreamWriter(Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>Absolute position in the output stream, or the bytes written when it can't seek.</summary>
        public long Position
        {
            get { return stream.CanSeek ? stream.Position : BytesWritten; }
        }

        public void Close()
        {
            stream.Flush();
            stream.Close();
        }

        public void WriteByte(byte b)
        {
            stream.WriteByte(b);
            BytesWritten++;
        }

        public void WriteUShort(ushort s)
        {
            WriteByte((byte)(s >> 8));
            WriteByte((byte)(s & 255));
        }

        public void WriteShort(short s) { WriteUShort((ushort)s); }

        public void WriteInt16(short s) { WriteUShort((ushort)s); }

        /// <summary>The top 8 bits of the argument are dropped to keep three bytes.</summary>
        public void WriteUnsignedInt24(uint i)
        {
            WriteUShort((ushort)(i >> 8));
            WriteByte((byte)(i & 255));
        }

        public void WriteUnsignedInt32(uint i)
        {
            WriteUShort((ushort)(i >> 16));
            WriteUShort((ushort)(i & 65535));
        }

        public void WriteInt32(int i) { WriteUnsignedInt32((uint)i); }

        public void WriteUnsignedInt64(ulong l)
        {
            WriteUnsignedInt32((uint)(l >> 32));
            WriteUnsignedInt32((uint)(l & 4294967295U));
        }

        public void WriteInt64(long i) { WriteUnsignedInt64((ulong)i); }

        /// <summary>Writes the low 1 to 4 bytes of the value, big-endian.</summary>
        public void WriteUnsignedInt32Variable(uint value, int size)
        {
            for (var i = size - 1; i >= 0; i--)
                WriteByte((byte)(value >> (8 * i)));
        }

        public void WriteByteBuffer(byte[] buffer)
        {
            stream.Write(buffer, 0, buffer.Length);
            BytesWritten += buffer.Length;
        }

        public void WriteByteBuffer(byte[] buffer, int startOffset, int length)
        {
            stream.Write(buffer, startOffset, length);
            BytesWritten += length;
        }

        public void WriteByteBuffer(OffsetBuffer<byte> buffer)
        {
            WriteByteBuffer(buffer.Array, buffer.Offset, buffer.Count);
        }

        public void Write(byte[] buffer, int startOffset, int length) { WriteByteBuffer(buffer, startOffset, length); }

        public void WriteUShortBuffer(ushort[] buffer)
        {
            foreach (var s in buffer)
                WriteUShort(s);
        }

        public void WriteUnsignedInt32Buffer(uint[] buffer)
        {
            foreach (var n in buffer)
                WriteUnsignedInt32(n);
        }

        public void WriteUnsignedInt64Buffer(ulong[] buffer)
        {
            foreach (var n in buffer)
                WriteUnsignedInt64(n);
        }

        /// <summary>Writes the low byte of each of the first len characters.</summary>
        public void WriteString(string str, int len)
        {
            for (var i = 0; i < len; ++i)
                WriteByte((byte)str[i]);
        }

        /// <summary>
        /// Descriptor sizes: one byte up to 127, else four bytes of 7 bits with the high bit set on
        /// all but the last.
        /// </summary>
        public void WriteDescriptorSize(uint size)
        {
            if (size <= 127)
            {
                WriteByte((byte)size);
                return;
            }
            for (var remaining = 3; remaining >= 0; remaining--)
            {
                var cur = (byte)((size >> (remaining * 7)) & 127);
                if (remaining != 0)
                    cur |= 128;
                WriteByte(cur);
            }
        }

        public void FillBytes(int count, byte val)
        {
            for (var i = 0; i < count; ++i)
                WriteByte(val);
        }

        public void FillUShort(int count, ushort val)
        {
            for (var i = 0; i < count; ++i)
                WriteUShort(val);
        }

        public void FillUnsignedInt32(int count, uint val)
        {
            for (var i = 0; i < count; ++i)
                WriteUnsignedInt32(val);
        }

        public void WriteStringUTF8(string str)
        {
            WriteByteBuffer(Encoding.UTF8.GetBytes(str));
        }

        public void WriteStringUTF8ZeroTerminated(string str)
        {
            WriteStringUTF8(str);
            WriteByte(0);
        }

        /// <summary>Appends everything this in-memory writer holds to the target writer.</summary>
        public void WriteTo(MP4StreamWriter target)
        {
            var memory = (MemoryStream)stream;
            if (memory.Length == 0)
                return;
            target.BytesWritten += memory.Length;
            memory.WriteTo(target.stream);
        }
    }
}
