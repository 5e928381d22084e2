using System;

namespace Codec
{
    #region ArithmeticEncoder Helper Class

    /// <summary>
    /// Collects packets and builds pages with their headers and segment tables.
    /// </summary>
    internal sealed class ArithmeticEncoder
    {
        internal byte[] OutputBuffer;
        internal int OutputCapacity;
        internal int OutputPosition;
        internal int BlockLength;
        internal int[] Flags;
        internal long[] Values;
        internal int ValueCapacity;
        internal int ValueCount;
        internal int ValueOffset;
        internal int HeaderSize;
        internal byte[] HeaderBuffer;
        internal int SampleTimestamp;
        internal int Started;
        internal int IsFlushed;
        internal int Sequence;
        internal int Counter;
        internal long Iterations;
        internal long LastValue;
        public int MaxSymbol = 255;

        /// <summary>
        /// The header buffer is 282 bytes: 27 fixed header bytes plus up to 255 segment table
        /// entries.
        /// </summary>
        public ArithmeticEncoder()
        {
            this.HeaderBuffer = new byte[282];
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ArithmeticEncoder(int sequence)
        {
            this.HeaderBuffer = new byte[282];
            /* initial page and segment buffer sizes in bytes */
            this.OutputCapacity = 16*1024;
            this.OutputBuffer = new byte[this.OutputCapacity];

            /* initial packet vector size in elements (not in bytes) */
            this.ValueCapacity = 1024;
            this.Flags = new int[this.ValueCapacity];
            this.Values = new long[this.ValueCapacity];

            this.Sequence = sequence;
        }

        /// <summary>
        /// Returns the sequence number written into each page header.
        /// </summary>
        /// <returns></returns>
        public int GetSequence() {
            return Sequence;
        }

        /// <summary>
        /// Expand the data (page body) buffer size to be able to hold at least sizeRequested additional bytes data.
        /// </summary>
        /// <param name="sizeRequested"></param>
        public void EnsureOutputCapacity(int sizeRequested)
        {
            // Grows by the request plus 1024 bytes of slack. For example, capacity 16384, position
            // 16000 and a 500-byte request give 17908. Bytes already held are kept.
            if (this.OutputCapacity <= this.OutputPosition + sizeRequested)
            {
                this.OutputCapacity += sizeRequested + 1024;
                var buffer = new byte[this.OutputCapacity];
                Array.Copy(this.OutputBuffer, 0, buffer, 0, this.OutputBuffer.Length);
                this.OutputBuffer = buffer;
            }
        }

        /// <summary>
        /// Expand the packet data array size if needed.
        /// </summary>
        public void EnsureValueCapacity(int sizeRequested)
        {
            // Flags and Values are grown together with 32 entries of slack, so index i refers to
            // the same segment in both arrays.
            if (this.ValueCapacity <= this.ValueCount + sizeRequested)
            {
                this.ValueCapacity += sizeRequested + 32;
                var flags = new int[this.ValueCapacity];
                Array.Copy(this.Flags, 0, flags, 0, this.Flags.Length);
                this.Flags = flags;

                var values = new long[this.ValueCapacity];
                Array.Copy(this.Values, 0, values, 0, this.Values.Length);
                this.Values = values;
            }
        }

        /// <summary>
        /// Add the incoming packet to our construction array
        /// </summary>
        /// <param name="packet"></param>
        public bool EncodeBlock(KeyNormalizer packet)
        {
            int i;

            // add the segment sizes to the segment table
            var sizeLarge = packet.Offset / 255 + 1;

            // Body bytes already handed out in the last page are dropped only here, and the rest
            // are shifted to the front.
            if (this.BlockLength > 0)
            {
                this.OutputPosition -= this.BlockLength;
                if (this.OutputPosition > 0)
                {
                    Array.Copy(this.OutputBuffer, this.BlockLength, this.OutputBuffer, 0, this.OutputPosition);
                }
                this.BlockLength = 0;
            }

            this.EnsureOutputCapacity(packet.Offset);
            this.EnsureValueCapacity(sizeLarge);

            Array.Copy(packet.Data, 0, this.OutputBuffer, this.OutputPosition, packet.Offset);
            this.OutputPosition += packet.Offset;
            // Only the last segment of a packet carries packet.Stride. Earlier segments repeat the
            // previous packet's value.
            for (i = 0; i < sizeLarge - 1; ++i)
            {
                this.Flags[this.ValueCount + i] = 255;
                this.Values[this.ValueCount + i] = this.LastValue;
            }
            this.Flags[this.ValueCount + i] = packet.Offset % 255;
            this.Values[this.ValueCount + i] = this.LastValue = packet.Stride;

            // mark the first segment as the start of a packet
            this.Flags[this.ValueCount] |= 256;
            this.ValueCount += sizeLarge;
            this.Iterations++;

            // Once set, Started makes WriteBlock emit a page whenever segments are pending.
            if (packet.Height > 0)
            {
                this.Started = 1;
            }

            return true;
        }

        /// <summary>
        /// Builds a page from the collected packet data: header, segment table and body.
        /// </summary>
        public bool WriteHeader(Crc32Calculator page)
        {
            int i;
            int vals;
            int bytes = 0;
            int acc = 0;
            long granule;
            int sequence;
            int pageNumber;

            // A page holds at most 255 segments.
            var maxVals = this.ValueCount > 255 ? 255 : this.ValueCount;

            /* is it all over? */
            if (maxVals == 0)
            {
                return false;
            }

            granule = this.Values[0];
            // While IsFlushed is 0, the page holds only the first packet, up to its first segment
            // under 255, with position 0. After that, segments are taken until more than 4096
            // bytes are gathered. The position is the value of the last segment taken.
            if (this.IsFlushed == 0)
            {
                granule = 0;
                for (vals = 0; vals < maxVals; vals++)
                {
                    if ((this.Flags[vals] & 255) < 255)
                    {
                        vals++;
                        break;
                    }
                }
            }
            else
            {
                for (vals = 0; vals < maxVals; vals++)
                {
                    if (acc > 4096)
                    {
                        break;
                    }
                    acc += this.Flags[vals] & 255;
                    granule = this.Values[vals];
                }
            }

            Array.Copy(JaggedArrayFactory.EncodeToBytes(GarriTor.MP4Toolkit.SampleToChunkEntry.Ⴃ(1899989394, 6, typeof(GarriTor.Encoder.ISpeechEncoder))), this.HeaderBuffer, 4);
            this.HeaderBuffer[4] = 0;
            this.HeaderBuffer[5] = 0;

            // Byte 5 flags: 1 means the first segment continues a packet, 2 means the first page,
            // and 4 means Started is set and every pending segment fits on this page.
            if ((this.Flags[0] & 256) == 0)
            {
                this.HeaderBuffer[5] |= 1;
            }
            if (this.IsFlushed == 0)
            {
                this.HeaderBuffer[5] |= 2;
            }
            if (this.Started > 0 && this.ValueCount == vals)
            {
                this.HeaderBuffer[5] |= 4;
            }
            this.IsFlushed = 1;

            // Little-endian fields: position in bytes 6..13, sequence in 14..17, page number in
            // 18..21.
            for (i = 6; i < 14; i++)
            {
                this.HeaderBuffer[i] = (byte)granule;
                granule >>= 8;
            }

            sequence = this.Sequence;
            for (i = 14; i < 18; i++)
            {
                this.HeaderBuffer[i] = (byte)sequence;
                sequence >>= 8;
            }

            // A counter of -1 restarts page numbering at 0.
            if (this.Counter == -1)
            {
                this.Counter = 0;
            }
            pageNumber = this.Counter++;
            for (i = 18; i < 22; i++)
            {
                this.HeaderBuffer[i] = (byte)pageNumber;
                pageNumber >>= 8;
            }

            // Bytes 22..25 are cleared on every page before ComputeCrc runs at the end.
            this.HeaderBuffer[22] = 0;
            this.HeaderBuffer[23] = 0;
            this.HeaderBuffer[24] = 0;
            this.HeaderBuffer[25] = 0;
            this.HeaderBuffer[26] = (byte)vals;

            // get bytes in body
            for (i = 0; i < vals; i++)
            {
                // The byte cast drops the 256 start bit, leaving only the segment size.
                this.HeaderBuffer[i + 27] = (byte)this.Flags[i];
                bytes += this.HeaderBuffer[i + 27] & 255;
            }

            page.Buffer = this.HeaderBuffer;
            // Header length is 27 plus the segment count. For example, 3 segments give 30.
            this.SampleTimestamp = vals + 27;
            page.Length = this.SampleTimestamp;

            var availableLength = this.OutputBuffer.Length - this.BlockLength;
            page.Key = new byte[availableLength];
            Array.Copy(this.OutputBuffer, this.BlockLength, page.Key, 0, availableLength);
            // The body starts at BlockLength, and its length is the sum of the segment sizes
            // written above.
            page.KeyLength = bytes;

            // move out the segment tables from the buffer
            this.ValueCount -= vals;
            Array.Copy(this.Flags, vals, this.Flags, 0, this.ValueCount);
            Array.Copy(this.Values, vals, this.Values, 0, this.ValueCount);
            this.BlockLength += bytes;

            page.ComputeCrc();
            return true;
        }

        /// <summary>
        /// Builds a page once enough packet data has been collected.
        /// </summary>
        public bool WriteBlock(Crc32Calculator page)
        {
            // A page is emitted after Started, when more than 4096 unsent body bytes are held,
            // when MaxSymbol segments are pending, or for the first page.
            if ((this.Started > 0 && this.ValueCount > 0) ||
                this.OutputPosition - this.BlockLength > 4096 ||
                this.ValueCount >= this.MaxSymbol ||
                (this.ValueCount > 0 && this.IsFlushed <= 0))
            {
                return this.WriteHeader(page);
            }

            return false;
        }

        internal sealed class SdpSessionInfo
        {
            internal string Version;
            internal string Origin;
            internal string SessionName;
            internal string Connection;
            internal string Timing;
            internal string Media;
            internal string Attributes;

            internal SdpSessionInfo()
            {
            }
        }
    }

    #endregion
}
