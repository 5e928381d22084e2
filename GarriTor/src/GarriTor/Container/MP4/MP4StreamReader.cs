using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Reads big-endian MP4 fields from a stream and counts the bytes consumed in BytesAvailable.
    /// EOS is set when a read hits the end of the stream.
    /// </summary>
    public class MP4StreamReader
    {
        private readonly Stream reader;
        public bool EOS;

        public MP4StreamReader(Stream stream)
        {
            reader = stream;
        }

        /// <summary>Bytes consumed from the stream so far.</summary>
        public ulong BytesAvailable { get; private set; }

        public ulong Length { get { return (ulong)reader.Length; } }

        public byte ReadByte()
        {
            var value = reader.ReadByte();
            BytesAvailable += 1;
            EOS = value == -1;
            return (byte)value;
        }

        public ushort ReadUShort()
        {
            var a = ReadByte();
            var b = ReadByte();
            return (ushort)(a << 8 | b);
        }

        public short ReadShort() { return (short)ReadUShort(); }

        public short ReadInt16() { return (short)ReadUShort(); }

        public uint ReadUnsignedInt24()
        {
            var a = ReadUShort();
            var b = ReadByte();
            return (uint)(a << 8 | b);
        }

        public uint ReadUnsignedInt32()
        {
            var a = ReadUShort();
            var b = ReadUShort();
            return (uint)(a << 16 | b);
        }

        public int ReadInt32() { return (int)ReadUnsignedInt32(); }

        public ulong ReadUnsignedInt64()
        {
            var a = ReadUnsignedInt32();
            var b = ReadUnsignedInt32();
            return ((ulong)a << 32) + b;
        }

        public long ReadInt64() { return (long)ReadUnsignedInt64(); }

        /// <summary>Reads size bytes; fewer come back at the end of the stream.</summary>
        public byte[] ReadByteBuffer(long size)
        {
            if (size <= 0)
                return new byte[0];
            var buffer = new byte[size];
            var count = 0;
            while (count < size)
            {
                var n = reader.Read(buffer, count, (int)(size - count));
                if (n == 0)
                    break;
                count += n;
            }
            BytesAvailable += (ulong)count;
            EOS = count < size;
            if (count < size)
                Array.Resize(ref buffer, count);
            return buffer;
        }

        public byte[] ReadByteBuffer(ulong size) { return ReadByteBuffer((long)size); }

        /// <summary>Reads up to size bytes; count is set to the number of bytes read.</summary>
        public byte[] ReadByteBuffer(int size, ref int count)
        {
            var buffer = ReadByteBuffer(size);
            count = buffer.Length;
            return buffer;
        }

        public byte[] ReadBytes(int size) { return ReadByteBuffer(size); }

        public ushort[] ReadUShortBuffer(int size)
        {
            var values = new ushort[size];
            for (var i = 0; i < size; i++)
                values[i] = ReadUShort();
            return values;
        }

        public uint[] ReadUnsignedInt32Buffer(int size)
        {
            var values = new uint[size];
            for (var i = 0; i < size; i++)
                values[i] = ReadUnsignedInt32();
            return values;
        }

        /// <summary>Reads a big-endian number of 1 to 4 bytes.</summary>
        public uint ReadUnsignedInt32Variable(int size)
        {
            if (size > 4 || size < 1)
                throw new NotSupportedException("Can't handle this ");
            uint value = 0;
            for (var i = 0; i < size; i++)
                value = value << 8 | ReadByte();
            return value;
        }

        public string ReadString(int len)
        {
            var chars = new char[len];
            for (var i = 0; i < len; i++)
                chars[i] = (char)ReadByte();
            return new string(chars);
        }

        public string ReadZeroTerminatedUTF8() { return ReadZeroTerminatedUTF8Safe(int.MaxValue); }

        /// <summary>Reads a zero-terminated UTF-8 string of at most maximumBytes bytes.</summary>
        public string ReadZeroTerminatedUTF8Safe(int maximumBytes)
        {
            var bytes = ReadZeroTerminatedByteArraySafe(maximumBytes);
            return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }

        public byte[] ReadZeroTerminatedByteArraySafe(int maximumBytes)
        {
            var bytes = new List<byte>();
            while (bytes.Count < maximumBytes)
            {
                var character = ReadByte();
                if (character == 0 || EOS)
                    break;
                bytes.Add(character);
            }
            return bytes.ToArray();
        }

        /// <summary>Moves forward by the given number of bytes and counts them as read.</summary>
        public void Advance(ulong numberOfBytes)
        {
            reader.Position = reader.Position + (long)numberOfBytes;
            BytesAvailable += numberOfBytes;
            EOS = reader.Position >= reader.Length;
        }

        public void Advance(long numberOfBytes) { Advance((ulong)numberOfBytes); }

        /// <summary>Reads size bytes at the absolute position offset; BytesAvailable is left as is.</summary>
        public byte[] GetSample(long offset, uint size)
        {
            if (reader.Position != offset)
                reader.Position = offset;
            var buffer = new byte[size];
            var count = 0;
            while (count < size)
            {
                var n = reader.Read(buffer, count, (int)size - count);
                if (n == 0)
                    break;
                count += n;
            }
            return buffer;
        }
    }
}
