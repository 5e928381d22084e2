namespace GarriTor.Decoder
{
    using System.IO;
    using Helpers;

    /// <summary>
    /// The BitStreamWriter
    /// </summary>
    public class BitStreamWriter
    {
        /// <summary>
        /// Defines the outstream BUT READONLY
        /// </summary>
        private readonly Stream outstream;

        /// <summary>
        /// Defines current
        /// </summary>
        private byte current;

        /// <summary>
        /// Defines pos
        /// </summary>
        private int pos;

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="outstream">The outstream<see cref="Stream"/></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BitStreamWriter(Stream outstream)
        {
            // Bits are packed most significant first into a one-byte staging value that is written
            // to the stream only once all eight bits are filled.
            this.outstream = outstream;
            this.Reset();
        }

        /// <summary>
        /// The Reset
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Reset()
        {
            // pos counts the free bit slots left in current; 8 means empty and 0 means a complete
            // byte ready to write.
            this.pos = 8;
            this.current = 0;
        }

        /// <summary>
        /// The WriteByte
        /// </summary>
        /// <param name="value">The value<see cref="byte"/></param>
        /// <param name="bits">The bits<see cref="int"/></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteByte(byte value, int bits)
        {
            while (true)
            {
                // At most eight bits come from a single byte value; only the low bits count, taken
                // from the highest of them down.
                Precondition.Evaluate(bits <= 8, "!bits");
                if (bits <= 0)
                {
                    return;
                }

                value = (byte)(value & ((1 << bits) - 1));
                var n = bits;
                if (this.pos >= bits)
                {
                    // Everything fits in the free slots: the value is shifted up so its top bit
                    // lands in the highest free slot.
                    this.current |= (byte)((value >> (bits - n)) << (this.pos - n));
                    this.pos -= bits;
                    if (this.pos == 0)
                    {
                        this.WriteToStream(this.current);
                        this.Reset();
                    }

                    return;
                }

                // Not enough room: the top pos bits fill the current byte, it is written out, and
                // the loop places the remaining low bits into a fresh byte. Example: with pos 3
                // and 5 bits to write, 3 go now and 2 start the next byte.
                n = this.pos;
                this.current |= (byte)((value >> (bits - n)) << (this.pos - n));
                this.WriteToStream(this.current);
                this.Reset();
                bits -= n;
            }
        }

        /// <summary>
        /// The WriteToStream
        /// </summary>
        /// <param name="val">The val<see cref="byte"/></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteToStream(byte val)
        {
            this.outstream.WriteByte(val);
        }

        /// <summary>
        /// The WriteShort
        /// </summary>
        /// <param name="value">The value<see cref="short"/></param>
        /// <param name="bits">The bits<see cref="int"/></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteShort(short value, int bits)
        {
            Precondition.Evaluate(bits <= 16, "!bits");
            this.WriteLong(value, bits);
        }

        /// <summary>
        /// The WriteInt
        /// </summary>
        /// <param name="value">The value<see cref="int"/></param>
        /// <param name="bits">The bits<see cref="int"/></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteInt(int value, int bits)
        {
            Precondition.Evaluate(bits <= 32, "!bits");
            this.WriteLong(value, bits);
        }

        /// <summary>
        /// The WriteLong
        /// </summary>
        /// <param name="value">The value<see cref="long"/></param>
        /// <param name="bits">The bits<see cref="int"/></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteLong(long value, int bits)
        {
            if (bits == 0)
            {
                return;
            }

            // Splits the value into byte-sized chunks with any short chunk first. Example: 12 bits
            // gives 2 chunks, 4 bits from the upper chunk then 8 bits from the lower.
            var bytes = (bits + 7) >> 3;
            var firstByteLength = bits % 8;
            if (firstByteLength == 0)
            {
                firstByteLength = 8;
            }

            // Masking drops bits above the requested width, including the sign extension of
            // negative values, so WriteByte receives only bits meant to be written. The mask is
            // shifted down from all ones, so a full 64-bit width keeps every bit.
            var val = value & (long)(ulong.MaxValue >> (64 - bits));
            for (int i = 0; i < bytes && bits > 0; i++)
            {
                // Chunks are taken from the most significant end so the output keeps the value's
                // bit order.
                byte current = (byte)((val >> ((bytes - (i + 1)) * 8)) & (0xFF));
                this.WriteByte(current, firstByteLength);
                bits -= firstByteLength;
                firstByteLength = 8;
            }
        }
    }
}
