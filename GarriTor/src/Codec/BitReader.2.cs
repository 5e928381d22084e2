/*
 * Reads fixed-width values, most significant bit first, from a stream by shifting whole bytes into
 * a 64-bit buffer and counting how many of its low bits are still unread. Reads pull in one byte
 * at a time until enough bits are buffered. Rewinds and peeks work by raising that count again, so
 * they only reach bits still held in the buffer. Byte alignment, searches for zero-byte prefix
 * patterns and a locked count of what is left in the stream are built on these steps.
 */
namespace Codec
{
    using System.IO;
    using System.Threading;

    internal sealed class BitReader
    {
        /// <summary>
        /// Number of unread bits at the low end of source.Bits; bytes arrive eight bits at a time,
        /// so bitCount % 8 is what is left of the byte being read.
        /// </summary>
        private sbyte bitCount;
        private readonly ulong allOnes;
        internal static int[] ScratchInts;
        private GarriTor.Rtsp.RangeParameters.BitSource source;

        public BitReader(Stream stream)
        {
            this.source.Stream = stream;
            this.allOnes = ulong.MaxValue;
        }

        public bool ReadFlag()
        {
            return (this.ReadBits(1) == 1L);
        }

        /// <summary>
        /// Refills until count bits are buffered, then shifts the unread bits down and masks them.
        /// With bitCount 5, low bits 10110 and count 3, the shift by 2 gives 101, the mask 111
        /// keeps 5, and two bits stay unread.
        /// </summary>
        public long ReadBits(int count)
        {
            while ((this.bitCount - count) < 0)
            {
                this.ReadNextByte();
            }
            ulong mask = this.allOnes >> (64 - count);
            ulong value = (this.source.Bits >> (this.bitCount - count)) & mask;
            this.bitCount -= (sbyte) count;
            return (long) value;
        }

        /// <summary>
        /// Adds count back to the unread total, so the last count bits read are returned again;
        /// nothing is consumed.
        /// </summary>
        public void SkipBits(int count)
        {
            this.bitCount += (sbyte) count;
        }

        /// <summary>
        /// Peeks: it consumes the rest of the current byte (a whole byte when aligned), reads count
        /// bits, then rewinds by both amounts, so the position ends where it started.
        /// </summary>
        public long ReadBitsChunked(int count)
        {
            int offset = this.bitCount % 8;
            if (offset == 0)
            {
                offset = 8;
            }
            this.SkipBitsChecked(offset);
            long value = this.ReadBits(count);
            this.SkipBits(offset + count);
            return value;
        }

        /// <summary>
        /// Once more than 64 bits have been shifted in, the oldest fall off the top; a -1 from the
        /// helper ends reading with EndOfStreamException.
        /// </summary>
        private void ReadNextByte()
        {
            long next = GarriTor.MP4Toolkit.FullBox.ReadByteFrom<Stream>(this.source.Stream, 240, 'Á');
            if (next == -1L)
            {
                throw new EndOfStreamException();
            }
            this.source.Bits = (this.source.Bits << 8) + (ulong) (next & 0xffL);
            this.bitCount += 8;
        }

        public void SkipBitsChecked(int count)
        {
            while ((this.bitCount - count) < 0)
            {
                this.ReadNextByte();
            }
            this.bitCount -= (sbyte) count;
        }

        public void SkipOneBit()
        {
            while (this.bitCount <= 0)
            {
                this.ReadNextByte();
            }
            this.bitCount--;
        }

        public void DiscardBit()
        {
            while (this.bitCount <= 0)
            {
                this.ReadNextByte();
            }
            this.bitCount--;
        }

        public bool IsByteAligned()
        {
            return ((this.bitCount % 8) == 0);
        }

        public void AlignToByte()
        {
            this.SkipBitsChecked(this.bitCount % 8);
        }

        /// <summary>
        /// Scans byte by byte for a zero byte followed by 16 bits equal to 1, which is bytes 00 00
        /// 01, and stops just after them. A failed 16-bit test rewinds those bits, so the scan
        /// resumes one byte later.
        /// </summary>
        public void ReadPrefixBits()
        {
            bool found = false;
            this.AlignToByte();
            while (!found)
            {
                if (this.ReadBits(8) != 0L)
                {
                    continue;
                }
                if (this.ReadBits(0x10) == 1L)
                {
                    found = true;
                }
                else
                {
                    this.SkipBits(0x10);
                }
            }
        }

        public int ReadAlignedByte()
        {
            this.ReadPrefixBits();
            return (int) this.ReadBits(8);
        }

        /// <summary>
        /// Peeks the rest of the current byte (8 bits when aligned) and returns false only for a 0
        /// followed by ones: with 5 bits left the pattern is 01111, so 15 gives false.
        /// </summary>
        public bool ReadMatchFlag()
        {
            int count = this.bitCount % 8;
            if (count == 0)
            {
                count = 8;
            }
            long value = this.ReadBits(count);
            this.SkipBits(count);
            ulong pattern = (this.allOnes >> (64 - count)) >> 1;
            return (value != (long) pattern);
        }

        public void ReadTrailingBits()
        {
            bool found = false;
            this.AlignToByte();
            while (!found)
            {
                if (this.ReadBits(8) != 0L)
                {
                    continue;
                }
                if (this.ReadBits(9) == 1L)
                {
                    found = true;
                }
                else
                {
                    this.SkipBits(9);
                }
            }
        }

        /// <summary>
        /// Subtracts the ReadPosition result from the ReadLength result while holding the stream's
        /// monitor; bits already in the buffer do not count.
        /// </summary>
        public long RemainingBytes
        {
            get
            {
                object lockTarget = null;
                bool lockTaken = false;
                try
                {
                    Stream stream = this.source.Stream;
                    lockTarget = stream;
                    Block2.EnterLock<object>(stream, ref lockTaken, 948, 'Ϋ');
                    return GarriTor.Rtsp.Server.ReadLength<Stream>(this.source.Stream, 'ɟ', 'ɒ') - DecoderState.ReadPosition<Stream>(this.source.Stream, 760, 704);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(lockTarget);
                    }
                }
            }
        }
    }
}
