/*
 * Parses an AV1 decoder configuration record from bytes. Both Create overloads end in the
 * OffsetBuffer one, which builds a fresh instance and runs Parse on it, so the stream overwrites
 * the constructor's Marker and Version defaults. Parse reads a fixed 32-bit header, most
 * significant bit first, through a BitStreamReader in the order the format lays out. Every byte
 * after the header is kept as ConfigObUs. The reader throws EndOfStreamException when it runs out
 * of bytes, so an input shorter than four bytes ends in that exception rather than a null result.
 */
namespace GarriTor.Decoder
{
    using Helpers;

    /// <summary>
    /// AV1DecoderConfigurationRecord
    /// </summary>
    public class AV1DecoderConfigurationRecord
    {
        /// <summary>
        /// Gets the Marker
        /// </summary>
        public bool Marker
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the Version
        /// </summary>
        public uint Version
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the SeqProfile
        /// </summary>
        public uint SeqProfile
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the SeqLevelIdx0
        /// </summary>
        public uint SeqLevelIdx0
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the SeqTier0
        /// </summary>
        public bool SeqTier0
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the HighBitdepth
        /// </summary>
        public bool HighBitdepth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the TwelveBit
        /// </summary>
        public bool TwelveBit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the Monochrome
        /// </summary>
        public bool Monochrome
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the ChromaSubsamplingX
        /// </summary>
        public bool ChromaSubsamplingX
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the ChromaSubsamplingY
        /// </summary>
        public bool ChromaSubsamplingY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the ChromaSamplePosition
        /// </summary>
        public uint ChromaSamplePosition
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the InitialPresentationDelayPresent
        /// </summary>
        public bool InitialPresentationDelayPresent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the InitialPresentationDelayMinusOne
        /// </summary>
        public uint InitialPresentationDelayMinusOne
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Gets the ConfigObUs
        /// </summary>
        public OffsetBuffer<byte> ConfigObUs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set;
        }

        /// <summary>
        /// Creates a record from the input buffer
        /// </summary>
        /// <param name="inputBuffer">The inputBuffer<see cref="byte[]"/></param>
        /// <returns>The <see cref="AV1DecoderConfigurationRecord"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static AV1DecoderConfigurationRecord Create(byte[] inputBuffer)
        {
            // Wrapping the array lets both overloads share one parse path, so header changes only
            // need to be made in Parse.
            return Create(new OffsetBuffer<byte>(inputBuffer));
        }

        /// <summary>
        /// Creates a record from the input buffer
        /// </summary>
        /// <param name="inputBuffer">The inputBuffer<see cref="OffsetBuffer{byte}"/></param>
        /// <returns>The <see cref="AV1DecoderConfigurationRecord"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static AV1DecoderConfigurationRecord Create(OffsetBuffer<byte> inputBuffer)
        {
            // Parse is private and called only here, so it always starts on a fresh object; fields
            // it skips, such as InitialPresentationDelayMinusOne when its flag is clear, keep
            // their defaults.
            AV1DecoderConfigurationRecord decoderConfigurationRecord = new AV1DecoderConfigurationRecord();
            // A false result maps to null, so callers must check for null and also handle
            // exceptions from the reader, which propagate unchanged.
            if (!decoderConfigurationRecord.Parse(inputBuffer))
            {
                return null;
            }

            return decoderConfigurationRecord;
        }

        /// <summary>
        /// The Parse
        /// </summary>
        /// <param name="inputBuffer">The inputBuffer<see cref="OffsetBuffer{byte}"/></param>
        /// <returns>The <see cref="bool"/></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool Parse(OffsetBuffer<byte> inputBuffer)
        {
            // The reader hands out bits most significant first and pulls a byte only when its
            // pending bits run short; reading Marker loads the first byte and leaves seven bits
            // buffered for Version.
            BitStreamReader reader = new BitStreamReader(inputBuffer.ToMemoryStream());
            this.Marker = reader.NextBit();
            // Worked example: a first byte of 0x81 is 1000 0001, which gives Marker true and
            // Version 1; Version can hold 0 to 127.
            this.Version = (uint)reader.NextBits(7);
            this.SeqProfile = (uint)reader.NextBits(3);
            // With a second byte of 0x08, or 0000 1000, SeqProfile takes the top three bits and
            // gets 0, and SeqLevelIdx0 takes the low five bits and gets 8; their ranges are 0 to 7
            // and 0 to 31.
            this.SeqLevelIdx0 = (uint)reader.NextBits(5);
            this.SeqTier0 = reader.NextBit();
            this.HighBitdepth = reader.NextBit();
            this.TwelveBit = reader.NextBit();
            this.Monochrome = reader.NextBit();
            this.ChromaSubsamplingX = reader.NextBit();
            this.ChromaSubsamplingY = reader.NextBit();
            // Two bits, so the value lies between 0 and 3.
            this.ChromaSamplePosition = (uint)reader.NextBits(2);
            // These three bits are not stored, but they must still be consumed so that the delay
            // flag and the four bits after it line up with the fourth byte.
            _ = reader.NextBits(3); // Dummy
            this.InitialPresentationDelayPresent = reader.NextBit();
            if (this.InitialPresentationDelayPresent)
            {
                // Four bits give a value from 0 to 15.
                this.InitialPresentationDelayMinusOne = (uint)reader.NextBits(4);
            }
            else
            {
                // The four bits are read and dropped even when no delay is given, which keeps the
                // header at a fixed 32 bits so the trailing data starts on a byte boundary.
                _ = reader.NextBits(4); // Dummy
            }

            // The fixed header totals 1+7+3+5+1+1+1+1+1+1+2+3+1+4 = 32 bits, so the reader has
            // consumed exactly four whole bytes and holds no leftover bits; everything remaining
            // in the stream is taken as setup data, which may be empty.
            long configDataLength = reader.DataLength;
            // The length check matters because GetBuffer rejects a count below one, so a record
            // that ends right after its header gets an empty buffer instead of a failed
            // precondition. GetBuffer casts the long length to int.
            this.ConfigObUs = new OffsetBuffer<byte>(configDataLength > 0 ? reader.GetBuffer(configDataLength) : new byte[0]);

            // Parse has no path that returns false, so any failure it meets surfaces only as an
            // exception thrown while reading.
            return true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AV1DecoderConfigurationRecord"/> class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AV1DecoderConfigurationRecord()
        {
            // These defaults are visible only on an instance made with the public constructor;
            // Parse replaces both with the values read from the stream.
            this.Marker = true;
            this.Version = 1;
        }
    }
}
