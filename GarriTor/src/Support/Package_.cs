/*
 * Reads big-endian integers, length-prefixed variable-width numbers, floating-point values and raw
 * byte runs from a BinaryReader held in a ReaderState. Variable-width values take their byte count
 * from the first set bit of the leading byte, and ReadMaskedBits then subtracts a per-length bias
 * taken from SizeMasks. Position and Length go straight to the reader's base stream, while
 * bytesRead grows only through ReadByte, ReadBytes and the methods built on them.
 */
using System;
using System.IO;
using GarriTor.PresentationBuffer;
	
namespace Support
{
    internal sealed class BitStreamReader
    {
        /// <summary>
        /// ReadExpGolomb, ReadMaskedBits, ReadBits, ReadBitsChecked and setting Position leave this
        /// count unchanged.
        /// </summary>
        private long bytesRead;
        private ReaderState state;

        public BitStreamReader(BinaryReader reader)
        {
            this.state = new ReaderState();
            // Entry n-1 equals 2 to the power (7n-1), minus 1, and is the bias for an n-byte
            // value: 0x3f is 63 for one byte and 0x1fff is 8191 for two.
            long[] numArray = new long[] { 0x3fL, 0x1fffL, 0xfffffL, 0x7ffffffL, 0x3ffffffffL, 0x1ffffffffffL, 0xffffffffffffL, 0x7fffffffffffffL };
            this.state.SizeMasks = numArray;
            IDisposable disposable = reader;
            this.state.Reader = disposable as BinaryReader;
        }

        public long Position
        {
            get
            {
                return StreamAccess.GetBaseStream<BinaryReader>(this.state.Reader, 'ì', '´').Position;
            }
            set
            {
                StreamAccess.GetBaseStream<BinaryReader>(this.state.Reader, 'Ʒ', 'ǯ').Position = value;
            }
        }

        public long Length
        {
            get
            {
                return StreamAccess.GetBaseStream<BinaryReader>(this.state.Reader, '>', 'f').Length;
            }
        }

        public byte ReadByte()
        {
            this.bytesRead += 1L;
            return GarriTor.MP4Toolkit.BitStream.ReadByteFromReader<BinaryReader>(this.state.Reader, 0xea, 'º');
        }

        public byte[] ReadBytes(long count)
        {
            this.bytesRead += count;
            return BandTable.ReadBytesFromReader<BinaryReader>(this.state.Reader, (int) count, 0x1e3, 0x1fd);
        }

        public long GetBytesRead()
        {
            return this.bytesRead;
        }

        /// <summary>
        /// Bytes are combined most significant first, so 0x01 followed by 0x02 gives 0x0102 (258).
        /// A count of 0 returns 0. Beyond 8 bytes, the earliest bytes are shifted out of the long.
        /// </summary>
        public long ReadUInt(int count)
        {
            long value = 0L;
            for (int i = 0; i < count; i++)
            {
                value <<= 8;
                value += ReadByte();
            }
            return value;
        }

        public long ReadUInt64(long count)
        {
            long value = 0L;
            for (long i = 0L; i < count; i++)
            {
                if (i > 0L)
                {
                    value <<= 8;
                }
                value += ReadByte();
            }
            return value;
        }

        public long ReadExpGolomb()
        {
            byte first = GarriTor.MP4Toolkit.BitStream.ReadByteFromReader<BinaryReader>(this.state.Reader, 0x75, '%');
            byte mask = 0x80;
            int length = 1;
            // Counts leading zero bits to find the total byte count. For 0x42 the loop stops at
            // mask 0x40 with length 2. A zero byte runs mask down to 0 and gives length 9.
            while (mask != 0 && (first & mask) != mask)
            {
                length++;
                mask >>= 1;
            }
            // Subtracting the matched mask clears the marker bit, so 0x42 leaves 0x02, and a
            // following byte 0x10 then makes 0x0210.
            long value = first - mask;
            for (int i = 1; i < length; i++)
            {
                byte next = GarriTor.MP4Toolkit.BitStream.ReadByteFromReader<BinaryReader>(this.state.Reader, 292, 'Ŵ');
                value <<= 8;
                value += next;
            }
            return value;
        }

        public long ReadMaskedBits()
        {
            byte first = GarriTor.MP4Toolkit.BitStream.ReadByteFromReader<BinaryReader>(this.state.Reader, 470, 'Ɔ');
            byte mask = 0x80;
            int length = 1;
            while (mask != 0 && (first & mask) != mask)
            {
                length++;
                mask >>= 1;
            }
            long value = first - mask;
            for (int i = 1; i < length; i++)
            {
                byte next = GarriTor.MP4Toolkit.BitStream.ReadByteFromReader<BinaryReader>(this.state.Reader, 835, '\u0343');
                value <<= 8;
                value += next;
            }
            // The bias makes the value signed: a single byte 0x80 gives 0 - 63 = -63, and 0xFF
            // gives 127 - 63 = 64. Length 9 is clamped to the eight-byte entry.
            return value - this.state.SizeMasks[Math.Min(length, 8) - 1];
        }

        public long ReadBits(int count)
        {
            long value = 0L;
            // Reads count whole bytes, most significant first, and returns 0 when count is 0 or
            // less.
            for (int i = 1; i < count + 1; i++)
            {
                byte next = GarriTor.MP4Toolkit.BitStream.ReadByteFromReader<BinaryReader>(this.state.Reader, 258, 'Œ');
                value <<= 8;
                value += next;
            }
            return value;
        }

        public long ReadBitsChecked(int count)
        {
            long value = 0L;
            for (int i = 1; i < count + 1; i++)
            {
                byte next = GarriTor.MP4Toolkit.BitStream.ReadByteFromReader<BinaryReader>(this.state.Reader, 836, '\u0314');
                value <<= 8;
                value += next;
            }
            return value;
        }

        public double ReadDouble(long size)
        {
            // Only 4- and 8-byte sizes are accepted, and any other size throws before anything is
            // read.
            if (size != 4L && size != 8L)
            {
                throw new Exception(GarriTor.Timing.ThisThread.DecodeString(1747625790, null, 4));
            }
            byte[] data = ReadBytes(size);
            UrlStreamBox.ReverseBytes<Array>(data, 0xcf, 0xdf);
            if (size == 4L)
            {
                return ContextRef.ToFloat(data, 0, 0x59, 0x3e);
            }
            return BitConverter.ToDouble(data, 0);
        }

        public byte[] ReadPrefixedBytes()
        {
            byte first = ReadByte();
            byte mask = 0x80;
            int length = 1;
            while (mask != 0 && (first & mask) != mask)
            {
                length++;
                mask >>= 1;
            }
            // The bytes are returned as read, with the marker bit kept, in an array whose length
            // is the detected byte count, up to 9.
            byte[] data = new byte[length];
            data[0] = first;
            for (int i = 1; i < length; i++)
            {
                data[i] = ReadByte();
            }
            return data;
        }

        public long BytesUntil(long offset)
        {
            // The result is negative when offset lies ahead of the current position.
            return (this.Position - offset);
        }

        [System.Security.SecuritySafeCritical]
        internal static bool IsSameType<T0, T1>(T1 first, T0 second, int seed, short salt) where T0 : Type where T1 : Type
        {
            // Uses the Type inequality operator, so the result is true when the two types differ.
            return (Type) first != (Type) second;
        }
    }

    internal sealed class CodecEntry
    {
        public string Label;
        public GarriTor.Codec Codec;

        public CodecEntry()
        {
        }
    }
}
