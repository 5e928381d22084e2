using System;
using System.Linq;
using GarriTor.Rtsp;
using GarriTor.Sdp;

namespace GarriTor.MP4Toolkit
{
    /// Overview
    /// 
    /// This is a generic bit stream class used to transcode traditional synchronous bit
    /// streams in all parsing situations found in media decoding.
    /// Its main characteristics are that it uses an internal buffer of 64 bits to cache
    /// all bit operations to achieve maximum performance.
    ///
    /// Rough Sketch of Module Internals
    ///
    /// Subclasses need to reimplement the virtual showBits, getBits, and skipBits
    /// methods to comply with their data source.
    ///
    /// How showBits works:
    ///
    /// Bits are taken out of the input stream by fetching 32 bits from the input buffer
    /// and storing it into the internal cache, then shifting the cache to account for
    /// the skipping and requested number of bits.
    ///
    /// How skipBits works:
    ///
    /// Skipping is achieved by decrementing the remaining bit variable in the class.
    /// If there are now less than 32 bits left, 32 more bits are fetched.
    ///
    /// How getBits works:
    ///
    /// getBits is just a combination of showBits and skipBits
    ///
    /// Extensions:
    ///
    /// To implement huffman code parsing, you would need to decode on a bit per bit
    /// basis.
    public class BitStream
    {
        /// <summary>
        /// Starts eight bytes past bitstreamStart once initStream has filled both window words.
        /// </summary>
        private int bitstreamOffset;      // the byte pointer in buffer
        private int bitstreamStart;       // where the data starts in buffer
        private int bitstreamLength;

        /// <summary>
        /// windowHigh and windowLow hold 64 consecutive bits, high word first; currentBit counts
        /// bits already consumed from windowHigh.
        /// </summary>
        private int windowHigh;		    // the current fixed 64 bits sliding window
        private int windowLow;
        private int currentBit;			// the bit pointer in windowHigh
        private byte[] buffer;	        // the underlying byte buffer
        /// <summary>
        /// Bits are packed from the high end of the byte; putCachedBits counts the free slots, 8
        /// meaning empty.
        /// </summary>
        private int putBitCache;	    // cache for outgoing bits
        private int putCachedBits;	    // how many bits are left in putBitCache

        int [] BitMask;

        #region Ctors

        /// <summary>
        /// Initialize a new instance of the BitStream class
        /// </summary>
        /// <param name="bitstream">byte array</param>
        /// <param name="dataOffset">Offset of the data in the byte array.</param>
        /// <param name="bitstreamLength">Length of the data in bytes.</param>
        public BitStream(byte[] bitstream, int dataOffset, int bitstreamLength)
        {
            // BitMask[n] keeps the low n bits, for example BitMask[3] is 7; PutBits indexes it by
            // length, so a length above 8 that survives the loop would fall outside it.
            BitMask = new int[9] { (1 << 0) - 1, (1 << 1) - 1, (1 << 2) - 1, (1 << 3) - 1, (1 << 4) - 1, (1 << 5) - 1, (1 << 6) - 1, (1 << 7) - 1, (1 << 8) - 1 };
            putCachedBits = 8;
            initStream(bitstream, dataOffset, bitstreamLength);
        }

		/// <summary>
		/// Initialize a new instance of the BitStream class
		/// </summary>
		/// <param name="mb">The media buffer to read from.</param>
		public BitStream(MediaBuffer<byte> mb)
		{
			BitMask = new int[9] { (1 << 0) - 1, (1 << 1) - 1, (1 << 2) - 1, (1 << 3) - 1, (1 << 4) - 1, (1 << 5) - 1, (1 << 6) - 1, (1 << 7) - 1, (1 << 8) - 1 };
			putCachedBits = 8;
			initStream(mb.Buffer.Array, mb.Buffer.Offset, mb.Buffer.Count);
		}

        /// <summary>
        /// Initialize a new instance of the BitStream class
        /// </summary>
        /// <param name="size">Size of the buffer in bytes.</param>
        public BitStream(int size)
        {
            BitMask = new int[9] { (1 << 0) - 1, (1 << 1) - 1, (1 << 2) - 1, (1 << 3) - 1, (1 << 4) - 1, (1 << 5) - 1, (1 << 6) - 1, (1 << 7) - 1, (1 << 8) - 1 };
            putCachedBits = 8;
            buffer = new byte[size];
        }

        /// <summary>
        /// Preloads eight bytes into the 64-bit window so that showBits can look up to 32 bits
        /// ahead at once.
        /// </summary>
        private void initStream(byte[] inData, int dataOffset, int len)
        {
            buffer = inData;
            bitstreamOffset = bitstreamStart = dataOffset;
            this.bitstreamLength = len;

            // With fewer than eight bytes an index error stops the load partway, leaving the later
            // bytes zero.
            try
            {
                windowHigh = (inData[bitstreamOffset] & 0xff) << 24;
                windowHigh = windowHigh | (inData[bitstreamOffset + 1] & 0xff) << 16;
                windowHigh = windowHigh | (inData[bitstreamOffset + 2] & 0xff) << 8;
                windowHigh = windowHigh | (inData[bitstreamOffset + 3] & 0xff);
                windowLow = (inData[bitstreamOffset + 4] & 0xff) << 24;
                windowLow = windowLow | (inData[bitstreamOffset + 5] & 0xff) << 16;
                windowLow = windowLow | (inData[bitstreamOffset + 6] & 0xff) << 8;
                windowLow = windowLow | (inData[bitstreamOffset + 7] & 0xff);
            }
            catch (System.IndexOutOfRangeException)
            {/* buffer underrun? */
            }
            // Advances by eight even if the preload failed, so positions are still counted from
            // the nominal start.
            bitstreamOffset = bitstreamOffset + 8;
            currentBit = 0;
        }

        #endregion

        /// <summary>
        /// Skip the specified number of bits in the stream.
        /// </summary>
        /// <param name="bits">Number of bits to skip.</param>
        public virtual void skipBits(int bits)
        {
            currentBit = currentBit + bits;
            // Once the whole high word is consumed, the low word moves up and four more bytes are
            // fetched.
            if (currentBit >= 32)
            {/* fetch next word */
                windowHigh = windowLow;
                if (bitstreamOffset + 3 < bitstreamStart + bitstreamLength)
                {
                    windowLow = ((buffer[bitstreamOffset] & 0xff) << 24) | ((buffer[bitstreamOffset + 1] & 0xff) << 16) |
                    ((buffer[bitstreamOffset + 2] & 0xff) << 8) | (buffer[bitstreamOffset + 3] & 0xff);
                }
                else
                {
                    // Near the end the remaining bytes are left-aligned and padded with zeros; for
                    // example two remaining bytes give their value shifted left by 16.
                    windowLow = 0;
                    {
                        int i;
                        for (i = 0; (bitstreamOffset + i) < bitstreamStart + bitstreamLength; i++)
                            windowLow = (windowLow << 8) | (buffer[bitstreamOffset + i] & 0xff);
                        for (; i < 4; i++)
                            windowLow = windowLow << 8;
                    }
                }
                // Advances by four even when fewer bytes existed, so GetPosition keeps counting
                // past the end.
                bitstreamOffset = bitstreamOffset + 4;
                currentBit = currentBit - 32;
            }
        }

        /// <summary>
        /// Show bits from the stream, Advance the pointer is not allowed.
        /// </summary>
        /// <returns>The bits requested - if bits==32 then this could return a negative number!</returns>
        public virtual int showBits(int bits)
        {
            uint MSB, LSB;
            int sh;
            // Covers the case where the requested bits fit inside the high word.
            if ((bits + currentBit) <= 32)
            {
                // The mask drops the bits already consumed, and the shift right-aligns the
                // requested field.
                MSB = (uint.MaxValue >> currentBit) & (uint)windowHigh;
                MSB = MSB >> (32 - currentBit - bits);
                return (int)MSB;
            }
            /* else */
            LSB = (uint)windowLow >> (64 - currentBit - bits);
            // sh is the number of bits taken from windowLow; for example currentBit 30 and bits 4
            // gives sh 2.
            sh = bits + currentBit - 32;
            MSB = ((uint.MaxValue >> currentBit) & (uint)windowHigh) << sh;
            MSB |= LSB;/* else rest is low word */
            return (int)MSB;
        }


        /// <summary>
        /// Read the given number of bits.
        /// </summary>
        /// <param name="n">The number of bits to read.</param>
        /// <returns>The requested bits.</returns>
        public virtual int GetBits(int n)
        {
            int t = showBits(n);
            skipBits(n);
            return t;
        }


        /// <summary>
        /// Returns true only for a 1 bit.
        /// </summary>
        public virtual bool getBit() { return (GetBits(1) == 0 ? false : true); }


        /// <summary>
        /// Return the current position in the input stream
        /// </summary>
        /// <returns>Current position in the input stream.</returns>
        public virtual int GetPosition()
        {
            // Subtracts the eight preloaded bytes; for example offset start+12 with currentBit 5
            // gives 4*8+5 = 37.
            return ((bitstreamOffset - 8 - bitstreamStart) * 8 + currentBit);
        }


        /// <summary>
        /// Write the specified bit to this stream.
        /// </summary>
        /// <param name="bits">Byte to write.</param>
        /// <param name="length">The length of the bit write.</param>
        public void PutBits(int bits, int length)
        {
            // Values longer than the free slots fill the current byte with their top bits and
            // flush it, repeating until the rest fits.
            while (length > putCachedBits)
            {
                putBitCache = putBitCache | (bits >> (length - putCachedBits));
                length = length - putCachedBits;
                buffer[bitstreamOffset++] = (byte)putBitCache;
                putBitCache = 0;
                putCachedBits = 8;
            }
            // Masks the value to length bits and places it just below the bits already cached.
            putBitCache = putBitCache | ((bits & BitMask[length]) << (putCachedBits - length));
            putCachedBits = putCachedBits - length;
            if (putCachedBits == 0)
            {
                buffer[bitstreamOffset++] = (byte)putBitCache;
                putBitCache = 0;
                putCachedBits = 8;
            }
            else
                buffer[bitstreamOffset] = (byte)putBitCache;
        }


        /// <summary>
        /// Save the buffer to a byte array.
        /// </summary>
        /// <returns>Buffer in a byte array.</returns>
        public byte[] SaveBuffer()
        {
            byte[] b;
            // Rounds the written bit count up to whole bytes; the array is copied from index 0,
            // not from bitstreamStart.
            int i = (bitstreamOffset * 8 + (8 - putCachedBits) + 7) / 8;
            b = new byte[i];
            Array.Copy(buffer, 0, b, 0, i);
            return b;
        }
	}
}
