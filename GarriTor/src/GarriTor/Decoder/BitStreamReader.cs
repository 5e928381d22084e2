namespace GarriTor.Decoder
{
    using System.IO;
    using Helpers;

    /// <summary>
    /// Defines the <see cref="BitStreamReader" />
    /// </summary>
    public sealed class BitStreamReader
    {
        /// <summary>
        /// Defines the inputstream BUT READONLY
        /// </summary>
        private readonly System.IO.Stream inputstream;

        /// <summary>
        /// Defines the maskLookUp BUT READONLY
        /// </summary>
        private readonly ulong[] maskLookUp;

        /// <summary>
        /// Defines buffer
        /// </summary>
        private ulong buffer;

        /// <summary>
        /// Defines pointer
        /// </summary>
        private sbyte pointer;

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="inputstream">The inputstream<see cref="System.IO.Stream"/></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BitStreamReader(System.IO.Stream inputstream)
        {
            // Reading starts at the stream's current position and advances it; other users of the
            // same stream see that movement.
            this.inputstream = inputstream;
            // Entry i holds a mask with the low i bits set, for example entry 5 is 0x1F and entry
            // 8 is 0xFF, so NextBits can keep only the requested bits.
            ulong mask = 0xFFFFFFFFFFFFFFFF;
            this.maskLookUp = new ulong[65];
            for (int i = 0; i <= 64; i++)
            {
                this.maskLookUp[i] = mask >> (64 - i);
            }
        }

        /// <summary>
        /// Gets the DataLength
        /// </summary>
        public long DataLength
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The result counts only bytes not yet pulled into the bit buffer; bits already
                // buffered but unread are not included.
                lock (this.inputstream)
                {
                    return this.inputstream.Length - this.inputstream.Position;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Position
        /// </summary>
        public long Position
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.inputstream.Position;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.inputstream.Position = value;
            }
        }

        /// <summary>
        /// The NextBit
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool NextBit()
        {
            return this.NextBits(1) == 1;
        }

        /// <summary>
        /// The NextBits
        /// </summary>
        /// <param name="n">The n<see cref="int"/></param>
        /// <returns>The <see cref="long"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long NextBits(int n)
        {
            // pointer is the number of buffered bits not yet returned; bytes are pulled in until
            // at least n are available.
            while ((this.pointer - n) < 0)
            {
                this.read_byte();
            }

            // The pointer is decremented before the shift, so the returned bits are the n highest
            // unread ones and they are consumed. Example: with pointer 8 and buffer 0xB4, reading
            // 3 bits leaves pointer 5 and returns 0b101.
            return (long)((this.buffer >> (this.pointer -= (sbyte)n)) & this.maskLookUp[n]);
        }

        /// <summary>
        /// The ShowBits
        /// </summary>
        /// <param name="n">The n<see cref="int"/></param>
        /// <returns>The <see cref="long"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal long ShowBits(int n)
        {
            // Same as NextBits but the pointer is left unchanged, so the bits are returned again
            // by the next read.
            while ((this.pointer - n) < 0)
            {
                this.read_byte();
            }

            return (long)(this.buffer >> (this.pointer - n) & this.maskLookUp[n]);
        }

        /// <summary>
        /// The UnGetBits
        /// </summary>
        /// <param name="n">The n<see cref="int"/></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UnGetBits(int n)
        {
            this.pointer += (sbyte)n;
        }

        /// <summary>
        /// The read_byte
        /// </summary>
        /// <exception cref="EndOfStreamException">EndOfStreamException</exception>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void read_byte()
        {
            // ReadByte returns -1 at end of stream; requesting more bits than remain therefore
            // throws instead of yielding zeros.
            long b = this.inputstream.ReadByte();
            if (b == -1)
            {
                throw new EndOfStreamException();
            }

            // Each new byte enters at the low end, so only the last eight bytes survive in the
            // 64-bit buffer and requests must stay well under that.
            this.buffer = (this.buffer << 8) + (ulong)(b & 0xff);
            this.pointer += 8;
        }

        /// <summary>
        /// The SkipBits
        /// </summary>
        /// <param name="n">The n<see cref="int"/></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SkipBits(int n)
        {
            while ((this.pointer - n) < 0)
            {
                this.read_byte();
            }

            this.pointer -= (sbyte)n;
        }

        /// <summary>
        /// The SkipBit
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SkipBit()
        {
            while (this.pointer <= 0)
            {
                this.read_byte();
            }

            this.pointer--;
        }

        /// <summary>
        /// The IsByteAligned
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsByteAligned()
        {
            // Alignment is judged from the buffered count alone: whole bytes remaining in the
            // buffer count as aligned.
            return (this.pointer % 8) == 0;
        }

        /// <summary>
        /// The DoByteAlign
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoByteAlign()
        {
            // Discards the partial-byte remainder, for example 3 bits when pointer is 11, leaving
            // a whole number of buffered bytes.
            this.SkipBits(this.pointer % 8);
        }

        /// <summary>
        /// The GetBuffer
        /// </summary>
        /// <param name="n">The n<see cref="int"/></param>
        /// <returns>The <see cref="byte[]"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] GetBuffer(int n)
        {
            Precondition.Evaluate(n > 0, "!Reader Buffer. N < 1");
            Precondition.Evaluate(this.IsByteAligned(), "!Aligned_Buffer");
            byte[] ret = new byte[n];
            int i = 0;
            // Whole bytes still held in the bit buffer come first.
            while (this.pointer != 0 && i < n)
            {
                ret[i++] = (byte)this.NextBits(8);
            }

            // Stream.Read may return fewer bytes than asked; the remaining array entries then stay
            // zero.
            this.inputstream.Read(ret, i, n - i);
            return ret;
        }

        /// <summary>
        /// The GetBuffer
        /// </summary>
        /// <param name="n">The n<see cref="long"/></param>
        /// <returns>The <see cref="byte[]"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] GetBuffer(long n)
        {
            // The length is narrowed to int, so values beyond int range do not keep their size.
            return this.GetBuffer((int)n);
        }
    }
}
