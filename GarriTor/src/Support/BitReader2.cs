namespace Support
{
    using System;
    using System.IO;
    internal sealed class BitReader2
    {
        private UriHelper2.BitCache cache = new UriHelper2.BitCache();
        private Stream stream;
        public BitReader2(Stream stream)
        {
            this.stream = stream;
            this.cache.Mask = 0xffffffffffffffffL;
        }
        public bool ReadBit()
        {
            return (this.ReadBits(1) == 1L);
        }
        private void Fill()
        {
            long num = this.stream.ReadByte();
            if (num == -1L)
            {
                throw new EndOfStreamException();
            }
            // Each byte is shifted in from the low end, so older bits sit higher; more than 56
            // buffered bits pushes the oldest ones off the top.
            this.cache.Bits = (this.cache.Bits << 8) + (ulong) (num & 0xffL);
            this.cache.BitCount = (sbyte) (this.cache.BitCount + 8);
        }
        public void UnreadBits(int bitCount)
        {
            // Unreading only raises BitCount, so it must not exceed the bits still held in Bits,
            // which older fills have shifted away.
            this.cache.BitCount = (sbyte) (this.cache.BitCount + bitCount);
        }
        public long ReadBits(int bitCount)
        {
            while (this.cache.BitCount < bitCount)
            {
                this.Fill();
            }
            // Builds a mask of the low bitCount bits; bitCount must be 1 to 64, since a shift of
            // 64 wraps to 0 and keeps the full mask.
            ulong mask = this.cache.Mask >> (0x40 - bitCount);
            // Bits are taken from the top of the unread part: with BitCount 12 and bitCount 4, the
            // value is bits 11..8 of the cache.
            ulong num2 = (this.cache.Bits >> (this.cache.BitCount - bitCount)) & mask;
            this.cache.BitCount = (sbyte) (this.cache.BitCount - bitCount);
            return (long) num2;
        }
        public long ReadBitsAligned(int bitCount)
        {
            // At least one bit is always skipped, so when already aligned a full byte is stepped
            // over before the peek.
            int num = this.cache.BitCount % 8;
            if (num == 0)
            {
                num = 8;
            }
            this.SkipBits(num);
            long num2 = this.ReadBits(bitCount);
            // Puts back both the alignment bits and the peeked bits, leaving the reader where it
            // started.
            this.UnreadBits(num + bitCount);
            return num2;
        }
        public void SkipBits(int bitCount)
        {
            while (this.cache.BitCount < bitCount)
            {
                this.Fill();
            }
            this.cache.BitCount = (sbyte) (this.cache.BitCount - bitCount);
        }
        public void DropBit()
        {
            while (this.cache.BitCount <= 0)
            {
                this.Fill();
            }
            this.cache.BitCount = (sbyte) (this.cache.BitCount - 1);
        }
        public void ConsumeBit()
        {
            while (this.cache.BitCount <= 0)
            {
                this.Fill();
            }
            this.cache.BitCount = (sbyte) (this.cache.BitCount - 1);
        }
        public bool IsByteAligned()
        {
            return ((this.cache.BitCount % 8) == 0);
        }
        public void AlignToByte()
        {
            this.SkipBits(this.cache.BitCount % 8);
        }
        public void SkipExpGolombPrefix()
        {
            bool flag = false;
            this.AlignToByte();
            // Scans byte by byte until a zero byte is followed by the 16-bit value 1, and throws
            // EndOfStreamException when the stream runs out first.
            while (!flag)
            {
                if (this.ReadBits(8) != 0L)
                {
                    continue;
                }
                if (this.ReadBits(16) == 1L)
                {
                    flag = true;
                }
                else
                {
                    // Puts back the 16 bits so a byte inside them can still begin the pattern on
                    // the next pass.
                    this.UnreadBits(0x10);
                }
            }
        }
        public int ReadUnsignedExpGolomb()
        {
            this.SkipExpGolombPrefix();
            return (int) this.ReadBits(8);
        }
        public bool MatchesNextBits()
        {
            int num = this.cache.BitCount % 8;
            if (num == 0)
            {
                num = 8;
            }
            long num2 = this.ReadBits(num);
            this.UnreadBits(num);
            // With num 8 this compares the peeked bits against 0x7F, a zero followed by all ones.
            long num3 = (long) ((this.cache.Mask >> (0x40 - num)) >> 1);
            return (num2 != num3);
        }
        public void SkipHeaderBits()
        {
            bool flag = false;
            this.AlignToByte();
            // Same scan as SkipExpGolombPrefix but with a 9-bit match, so after a hit the reader
            // is no longer byte aligned.
            while (!flag)
            {
                if (this.ReadBits(8) != 0L)
                {
                    continue;
                }
                if (this.ReadBits(9) == 1L)
                {
                    flag = true;
                }
                else
                {
                    this.UnreadBits(9);
                }
            }
        }
        public long StreamPosition
        {
            get
            {
                long num;
                lock (this.stream)
                {
                    // Gives the bytes left in the stream, not the position, and takes no account
                    // of bits held in the cache.
                    num = this.stream.Length - this.stream.Position;
                }
                return num;
            }
        }
    }
}
