/*
 * Reads big-endian MP4 fields from a stream, building each multi-byte integer from repeated
 * ReadByte calls so every byte passes through one place that sets EOS and adds to BytesAvailable.
 * Reads run in sequence from the stream's current position. Advance and GetSample move that
 * position by seeking, so the stream must support seeking for them. BytesAvailable is a running
 * total of bytes read or skipped since construction, not a stream offset. GetSample reads at an
 * absolute offset outside that count and leaves the position after the sample for later reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Stream reader for MP4.  Contains specialized methods for working with MP4 data such as
    /// reading 24 bit ints.  This class also maintains the BytesAvailable property.
    /// </summary>
    public class MP4StreamReader
    {
        Stream reader;
        /// <summary>
        /// Set only by ReadByte and ReadBuffer from their latest read, so any later successful read
        /// clears it again.
        /// </summary>
        public bool EOS;

        public MP4StreamReader(Stream stream)
        {
            this.reader = stream as Stream;
            // The counter starts at zero, so it measures bytes taken through this reader rather
            // than the stream's absolute position.
            this.BytesAvailable = 0;
        }

        public byte ReadByte()
        {
            var tempValue = reader.ReadByte();
            this.BytesAvailable += 1;
            // At end of stream Stream.ReadByte returns -1, which sets EOS and casts to 255; the
            // counter still grows by one.
            this.EOS = (tempValue == -1);

            return (byte)tempValue;
        }

        public ushort ReadUShort()
        {
            var a = ReadByte();
            var b = ReadByte();
            // Big-endian order: bytes 0x12, 0x34 give 0x1234.
            var tempValue = (ushort)(a << 8 | b);

            return tempValue;
        }

        public short ReadShort()
        {
            var tempValue = (short)ReadUShort();

            return tempValue;
        }

        public uint ReadUint24()
        {
            var a = ReadUShort();
            var b = ReadByte();
            // The 16-bit high part shifted by 8 joins the last byte: 0x01, 0x02, 0x03 give
            // 0x010203.
            var tempValue = (uint)(a << 8 | b);

            return tempValue;
        }

        public uint ReadUint()
        {
            var a = ReadUShort();
            var b = ReadUShort();
            // 0xFFFF << 16 overflows int to a negative value, but the uint cast restores
            // 0xFFFF0000.
            var tempValue = (uint)(a << 16 | b);

            return tempValue;
        }

        public int ReadInt()
        {
            var tempValue = (int)ReadUint();
            return tempValue;
        }

        public ulong ReadUint64()
        {
            var a = ReadUint();
            var b = ReadUint();
            // The high word is widened to ulong before shifting, because shifting a uint by 32 in
            // C# leaves it unchanged.
            var tempValue = ((ulong)a << 32) + b;

            return tempValue;
        }

        public long ReadInt64()
        {
            var tempValue = (long)ReadUint64();

            return tempValue;
        }

        public byte[] ReadBuffer(int size)
        {
            // A zero size returns null rather than an empty array.
            if (size == 0)
                return null;

            var tempValue = new byte[size];
            // Read may return fewer than size bytes; the unfilled tail stays zero and only the
            // bytes actually read are counted.
            var count = reader.Read(tempValue, 0, size);
            this.BytesAvailable += (ulong)count;
            this.EOS = (count == 0);

            return tempValue;
        }

        public byte[] ReadBuffer(ulong size) { return ReadBuffer((int)size); }

        public ushort[] ReadUShortBuffer(int size)
        {
            var tempValue = new ushort[size];
            int i = 0;
            while (i < size)
            {
                tempValue[i] = ReadUShort();
                i++;
            }

            return tempValue;
        }

        public uint[] ReadUintBuffer(int size)
        {
            var tempValue = new uint[size];
            int i = 0;
            while (i < size)
            {
                tempValue[i] = ReadUint();
                i++;
            }

            return tempValue;
        }

        public uint ReadUintVariable(int size)
        {
            // Only 1 to 4 bytes fit in a uint, so other sizes throw.
            if (size > 4 || size < 1)
            {
                throw new NotSupportedException("Can't handle this ");
            }

            uint tempValue = 0;
            int shifter = 0;
            while (shifter < size)
            {
                // Big-endian accumulation: size 3 with bytes 0x01, 0x02, 0x03 yields 0x010203.
                tempValue <<= 8;
                byte b = ReadByte();
                tempValue |= b;
                shifter++;
            }

            return tempValue;
        }

        public string ReadString(int len)
        {
            var tempValue = new List<char>();
 
            int i = 0;
            while (i < len)
            {
                // Each byte maps to the char with the same code, which fits ASCII codes but not
                // multi-byte UTF-8.
                char c = (char)ReadByte();
                tempValue.Add(c);
                i++;
            }
            return new String(tempValue.ToArray());
        }

        public string ReadZeroTerminatedUTF8() { return ReadZeroTerminatedUTF8Safe(Int32.MaxValue); }

        /// <summary>
        /// Reads a null-terminated UTF8 string, will never read more than "MaximumBytes" of data
        /// </summary>
        public string ReadZeroTerminatedUTF8Safe(int MaximumBytes)
        {
            var tempBuff = new List<byte>();

            while (true)
            {
                var character = ReadByte();

                // The zero terminator is consumed but not kept.
                if (character != 0)
                    tempBuff.Add(character);
                else
                    break;

                if (EOS)
                    break;

                // Reaching the cap stops before any terminator is read, so a terminator that
                // follows stays in the stream.
                if (tempBuff.Count == MaximumBytes)
                    break;
            }

            return System.Text.Encoding.UTF8.GetString(tempBuff.ToArray(), 0, tempBuff.Count);
        }

        public byte[] ReadZeroTerminatedByteArraySafe(int MaximumBytes)
        {
            var tempBytes = new List<byte>();
            var count = 0;

            while (true)
            {
                var character = ReadByte();

                if (character != 0)
                {
                    tempBytes.Add(character);
                    count++;
                }
                else
                    break;

                if (EOS)
                    break;

                if (count == MaximumBytes)
                    break;
            }

            return tempBytes.ToArray();
        }

        /// <summary>
        /// Advances the pointer within the stream by the requested number of bytes
        /// and adds them to the BytesAvailable property.
        /// </summary>
        public void Advance(ulong NumberOfBytes)
        {
            // Seeks relative to the current position; a stream that cannot seek throws here.
            reader.Position = reader.Position + (long)NumberOfBytes;

            BytesAvailable += NumberOfBytes;
        }

        public ulong BytesAvailable { get; private set; }

        /// <summary>
        /// Reads "size" bytes starting at the absolute position "offset".
        /// Does not update the BytesAvailable property.
        /// </summary>
        public byte[] GetSample(long offset, uint size)
        {
            if (reader.Position != offset)
            {
                reader.Position = offset;
            }

            var outBuf = new byte[(long)size];

            // The count Read returns is not checked, so a short read leaves trailing zeros, and
            // EOS is not updated.
            reader.Read(outBuf, 0, (int)size);

            return outBuf;
        }
    }
}
