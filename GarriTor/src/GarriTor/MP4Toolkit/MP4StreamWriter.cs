/*
 * Serializes values to a stream in big-endian order. Each multi-byte, array and fill writer breaks
 * down into WriteByte calls, and WriteByte is where BytesWritten is counted. WriteBuffer and
 * ReadFrom write in bulk and add their lengths themselves. Signed writers write their bits as the
 * matching unsigned type. ReadFrom appends another writer's in-memory output to this one.
 */
using System.IO;
using System.Text;

namespace GarriTor.MP4Toolkit
{
    public class MP4StreamWriter
    {
        /// <summary>
        /// Counts only bytes written through this writer, not the stream's position, so content
        /// already in a passed-in stream is not included.
        /// </summary>
        public ulong BytesWritten;

        public System.IO.Stream stream;

        #region Constructors

        public MP4StreamWriter()
        {
            stream = new System.IO.MemoryStream();
        }

        /// <summary>
        /// A MemoryStream over a caller's array is fixed-size, so writing past buffer.Length throws
        /// instead of growing the array.
        /// </summary>
        public MP4StreamWriter(byte[] buffer)
        {
            stream = new System.IO.MemoryStream(buffer);
        }

        public MP4StreamWriter(System.IO.Stream stream)
        {
            this.stream = stream;
        }

        #endregion

        public void Close()
        {
            stream.Flush();

            stream.Close();
        }

        public void WriteByte(byte b)
        {
            stream.WriteByte(b); BytesWritten++;
        }

        /// <summary>
        /// High byte first, so 4660 (0x1234) is written as 0x12 then 0x34.
        /// </summary>
        public void WriteUShort(ushort s)
        {
            ushort a;

            a = s;
            
            int o = 8;
            
            this.WriteByte((byte)(a >> o));

            this.WriteByte((byte)(s & 255));
        }

        public void WriteUint24(uint i)
        {
            // Bits 24 to 31 are dropped. The ushort cast keeps bits 8 to 23, and the low byte
            // follows.
            this.WriteUShort((ushort)(i >> 8)); this.WriteByte((byte)(i & 255));
        }

        public void WriteUint(uint i)
        {
            this.WriteUShort((ushort)(i >> 16)); this.WriteUShort((ushort)(i & 65535));
        }

        public void WriteUint64(ulong l)
        {
            this.WriteUint((uint)(l >> 32)); this.WriteUint((uint)(l & 4294967295U));
        }

        public void WriteShort(short s)
        {
            // Two's complement bits are written unchanged, so -1 becomes FF FF.
            this.WriteUShort((ushort)s);
        }

        public void WriteInt(int i)
        {
            this.WriteUint((uint)i);
        }

        public void WriteInt64(long i)
        {
            this.WriteUint64((ulong)i);
        }

        public void WriteBuffer(byte[] buffer)
        {
            stream.Write(buffer, 0, buffer.Length); BytesWritten += (ulong)buffer.Length;
        }

        public void WriteBuffer(byte[] buffer, int startOffset, int length)
        {
            stream.Write(buffer, startOffset, length); BytesWritten += (ulong)length;
        }

        public void WriteUShortBuffer(ushort[] buffer)
        {
            for (int i = 0; i < buffer.Length; ++i)
            {
                ushort s = buffer[i];

                this.WriteUShort(s);
            }
        }

        public void WriteUintBuffer(uint[] buffer)
        {
            for (int i = 0; i < buffer.Length; ++i)
            {
                uint n = buffer[i];

                this.WriteUint(n);
            }
        }

        public void WriteUint64Buffer(ulong[] buffer)
        {
            for (int i = 0; i < buffer.Length; ++i)
            {
                ulong n = buffer[i];

                this.WriteUint64(n);
            }
        }

        public void WriteString(string str, int len)
        {
            for (int i = 0; i < len; ++i)
            {
                // Each char keeps only its low 8 bits, so characters above 255 are altered. If len
                // exceeds str.Length, the indexer throws.
                byte b = (byte)str[i];

                this.WriteByte(b);
            }
        }

        public void FillBytes(int count, byte val)
        {
            for (int i = 0; i < count; ++i)
            {
                this.WriteByte(val);
            }
        }

        public void FillUShort(int count, ushort val)
        {
            for (int i = 0; i < count; ++i)
            {
                this.WriteUShort(val);
            }
        }

        public void FillUint(int count, uint val)
        {
            for (int i = 0; i < count; ++i)
            {
                this.WriteUint(val);
            }
        }

        /// <summary>
        /// Descriptor sizes encoded on 4 bytes, first bit is set to 1 for all bytes but the last
        /// </summary>
        /// <param name="Size"></param>
        public void WriteDescriptorSize(uint Size)
        {
            if (Size <= 127) // shortcut for the usual case that when size is <= 127 just put it in that byte
            {
                this.WriteByte((byte)Size); return;
            }

            // Sizes above 127 always take four bytes of 7 bits each, and only the low 28 bits are
            // kept. For example, 200 becomes 0x80, 0x80, 0x81, 0x48.
            int i = 4;
            int remaining = i - 1;

            byte cur;

            for (; ; )
            {
                cur = (byte)((Size >> (remaining * 7)) & 127);
                if (remaining != 0)
                {
                    cur |= 128;
                }

                this.WriteByte(cur);

                if (--remaining < 0)
                {
                    break;
                }
            }
        }

        public void WriteStringUTF8(string str)
        {
            byte[] enc = Encoding.UTF8.GetBytes(str as string);
            this.WriteBuffer(enc);
        }

        public void WriteStringUTF8ZeroTerminated(string str)
        {
            this.WriteStringUTF8(str);
            this.WriteByte(0);
        }

        public void ReadFrom(MP4StreamWriter writer)
        {
            if(writer == null) return;

            // The source must hold a MemoryStream, or the cast yields null and reading Length
            // throws. WriteTo copies the whole content regardless of the source's position.
            var stream = writer.stream as MemoryStream;

            if(stream.Length == 0) return;

            // The count comes from the source stream's Length, not from the source writer's
            // BytesWritten.
            this.BytesWritten += (ulong)stream.Length;
            stream.WriteTo(this.stream);
        }
    }
}
