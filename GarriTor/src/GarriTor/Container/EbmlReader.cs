/*
 * Reads EBML-encoded values from a BinaryReader: element IDs with their length marker kept,
 * variable-length sizes and signed integers with the marker stripped, and fixed-width big-endian
 * integers and floats. Callers read an ID, then a size, then the payload with the matching data
 * method, so each call must start exactly where the previous one stopped. ReadByte and ReadBytes
 * add to a running byte counter. The varint and fixed-int methods read the BinaryReader directly,
 * so they bypass that counter and throw at end of stream instead of yielding zero.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace GarriTor.Container
{
    public class EbmlReader
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly BinaryReader reader;
        /// <summary>
        /// Bias subtracted from a signed varint, indexed by encoded length minus one: entry n
        /// equals 2^(7n+6) - 1, so a one-byte raw value of 0 decodes to -63 and a raw 63 decodes to
        /// 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly long[] vsintSubtr = {
            0x3f,
            0x1fff,
            0x0fffff,
            0x07ffffff,
            0x03ffffffff,
            0x01ffffffffff,
            0x00ffffffffffff,
            0x007fffffffffffff,
        };

        /// <summary>
        /// Counts bytes requested through ReadByte and ReadBytes; GetBytesRead reports it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long byteReadCounter;

        public EbmlReader(BinaryReader reader)
        {
            this.reader = reader;
        }

        /// <summary>
        /// Setting the position seeks the underlying stream directly.
        /// </summary>
        public long Position { get => reader.BaseStream.Position; set => reader.BaseStream.Position = value; }
        public long Length => reader.BaseStream.Length;

        public bool CanBaseStreamSeek => reader.BaseStream.CanSeek;

        /// <summary>
        /// At end of stream returns 0 instead of throwing, so reads past the end see zero bytes
        /// while the counter still grows by one.
        /// </summary>
        public byte ReadByte()
        {
            try
            {
                byteReadCounter++;
                return reader.ReadByte();
            }
            catch (EndOfStreamException)
            {
                return 0;
            }
        }

        /// <summary>
        /// The counter grows by the requested count. On a seekable stream the count is then clamped
        /// to the bytes left (never below 0), so 10 requested with 4 remaining returns a 4-byte
        /// array.
        /// </summary>
        public byte[] ReadBytes(long count)
        {
            byteReadCounter += count;
            if (reader.BaseStream.CanSeek)
            {
                count = System.Math.Min(count, System.Math.Max(0, reader.BaseStream.Length - reader.BaseStream.Position));
            }

            return reader.ReadBytes((int) count);
        }

        public long GetBytesRead()
        {
            return byteReadCounter;
        }

        /// <summary>
        /// Assembles size bytes as an unsigned big-endian value, e.g. 0x01 0x02 gives 0x0102 = 258.
        /// Bytes past the end count as zero, and more than eight bytes push the earliest ones out
        /// of the 64-bit result.
        /// </summary>
        public long ReadDataInt(int size)
        {
            long ret = 0;

            for (var i = 0; i < size; i++)
            {
                if (i > 0)
                {
                    ret <<= 8;
                }

                ret += ReadByte();
            }

            return ret;
        }

        /// <summary>
        /// Same big-endian loop as the int overload, for sizes held in a long.
        /// </summary>
        public long ReadDataInt(long size)
        {
            long ret = 0;

            for (long i = 0; i < size; i++)
            {
                if (i > 0)
                {
                    ret <<= 8;
                }

                ret += ReadByte();
            }


            return ret;
        }

        /// <summary>
        /// Decodes an EBML size: the number of leading zero bits in the first byte plus one gives
        /// the length, the marker bit is subtracted, and the remaining bytes are appended
        /// big-endian. For 0x40 0x02 the mask stops at 0x40, count is 2, 0x40 - 0x40 leaves 0, and
        /// the second byte makes the result 2.
        /// </summary>
        public long ReadVInt()
        {
            //Read start byte.          
            var firstByte = reader.ReadByte();

            byte mask = 0x80;
            var count = 1;

            // Shifts the mask right until it meets a set bit, so count ends as that bit's
            // one-based position from the top. A zero first byte runs the mask to 0 and count to
            // 9.
            for (; mask != 0; mask >>= 1)
            {
                if ((firstByte & mask) == mask)
                {
                    break;
                }

                count++;
            }

            long ret = firstByte - mask;
            const int numBitShift = 8;

            for (var i = 1; i < count; i++)
            {
                firstByte = reader.ReadByte();

                ret <<= numBitShift;
                ret += firstByte;
            }

            // A one-byte value with all seven data bits set (first byte 0xFF) is returned as -1,
            // the marker callers treat as an unknown size.
            if ((count == 1) && ((ret & 0x7f) == 0x7f))
            {
                return -1;
            }

            return ret;
        }

        public long ReadVsInt()
        {
            //Read start byte.          
            var firstByte = reader.ReadByte();

            byte mask = 0x80;
            var count = 1;

            for (; mask != 0; mask >>= 1)
            {
                if ((firstByte & mask) == mask)
                {
                    break;
                }

                count++;
            }

            // Length 9 comes only from a zero first byte, which has no marker bit and no bias
            // entry.
            if (count > vsintSubtr.Length)
            {
                throw new InvalidDataException("Invalid EBML signed variable-length integer.");
            }

            long ret = firstByte - mask;

            for (var i = 1; i < count; i++)
            {
                firstByte = reader.ReadByte();

                ret <<= 8;
                ret += firstByte;
            }

            // Subtracting the bias centres the range on zero: 0x60 0x00 gives count 2, raw 0x2000
            // = 8192, and 8192 - 8191 = 1.
            return ret - vsintSubtr[count - 1];
        }

        /// <summary>
        /// Reads numberOfBytes bytes big-endian, then sign-extends from the top bit of the first
        /// byte by shifting it up to bit 63 and back with an arithmetic shift. For 0xFF 0xFE the
        /// raw 0xFFFE is shifted by 48 both ways and becomes -2. Eight bytes need no extension, and
        /// zero bytes return 0.
        /// </summary>
        public long ReadFixedSInt(int numberOfBytes)
        {
            var length = numberOfBytes + 1;
            long ret = 0;

            var bytesToRead = length;
            byte firstByte = 0;
            const int numBitShift = 8;

            for (var i = 1; i < bytesToRead; i++)
            {
                firstByte = reader.ReadByte();

                ret <<= numBitShift;
                ret += firstByte;
            }

            if (numberOfBytes > 0 && numberOfBytes < 8)
            {
                var shift = 64 - numberOfBytes * numBitShift;
                ret = (ret << shift) >> shift;
            }

            return ret;
        }

        /// <summary>
        /// Unsigned counterpart of ReadFixedSInt with no sign extension, so 0xFF 0xFE gives 65534.
        /// </summary>
        public long ReadFixedInt(int numberOfBytes)
        {
            var length = numberOfBytes + 1;
            long ret = 0;

            byte firstByte = 0;

            for (var i = 1; i < length; i++)
            {
                firstByte = reader.ReadByte();

                ret <<= 8;
                ret += firstByte;
            }

            return ret;
        }

        /// <summary>
        /// Only 4- and 8-byte floats are accepted; any other size throws before a byte is consumed.
        /// </summary>
        public double ReadDataFloat(long size)
        {
            if ((size != 4) && (size != 8))
            {
                throw new System.Exception(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(40764));
            }

            var ret = ReadBytes(size);
            // EBML stores floats big-endian while BitConverter uses the machine's byte order, so
            // the bytes are reversed for a little-endian host.
            System.Array.Reverse(ret);

            if (size == 4)
            {
                return System.BitConverter.ToSingle(ret, 0);
            }
            else
            {
                return System.BitConverter.ToDouble(ret, 0);
            }
        }

        /// <summary>
        /// Unlike ReadVInt, this keeps the marker bit and returns the raw bytes, since IDs are
        /// matched as byte patterns. A first byte of 0x1A stops the mask at 0x10, so four bytes are
        /// returned. Reads go through ReadByte, so they are counted and zero-filled at end of
        /// stream.
        /// </summary>
        public byte[] ReadId()
        {
            //Read start byte.          
            var firstByte = ReadByte();

            byte mask = 0x80;
            var count = 1;

            for (; mask != 0; mask >>= 1)
            {
                if ((firstByte & mask) == mask)
                {
                    break;
                }

                count++;
            }

            var ret = new byte[count];
            ret[0] = firstByte;

            for (var i = 1; i < count; i++)
            {
                ret[i] = ReadByte();
            }


            return ret;
        }

        /// <summary>
        /// Offset of the current position from a caller-supplied base, such as the start of an
        /// element.
        /// </summary>
        public long GetRelativePositionTo(long offset)
        {
            return Position - offset;
        }
    }
}
