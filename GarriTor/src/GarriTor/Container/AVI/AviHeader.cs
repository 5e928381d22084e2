/*
 * Reads a fixed-layout block of fourteen little-endian 32-bit values from a shared BinaryReader
 * into an AviHeader object. The constructor only stores the reader, and nothing is read until
 * Parse is called, so every property reads zero before that. Parse reads ten values in a fixed
 * order into properties with private setters. It then reads and discards four more, leaving the
 * reader 56 bytes further on for whatever reads next from the same stream.
 */
namespace GarriTor.Container.AVI
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Instances are filled only through Parse, because every property setter is private and no
    /// other member writes the backing fields.
    /// </summary>
    internal class AviHeader
    {
        /// <summary>
        /// These attributes hide each backing field from debugger variable windows and from editor
        /// completion, so an instance is inspected through its public properties instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly BinaryReader reader;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint microSecPerFrame;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint maxBytesPerSec;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint paddingGranularity;

        /// <summary>
        /// Holds whatever raw bits Parse read, including bits that match no defined AviHeaderFlags
        /// member.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private AviHeaderFlags flags;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint totalFrames;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint initialFrames;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint streams;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint suggestedBufferSize;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint width;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint height;

        /// <summary>
        /// Stores the reader without reading from it, checking it or moving its position, so the
        /// caller decides where the stream stands before Parse runs. NoInlining stops the JIT from
        /// inlining this method, as it does for each accessor below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AviHeader(BinaryReader reader)
            : base()
        {
            this.reader = reader;
        }

        /// <summary>
        /// Each property exposes one parsed value, and only code inside this class can change it
        /// after construction.
        /// </summary>
        public uint DwMicroSecPerFrame
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.microSecPerFrame;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.microSecPerFrame = value;
            }
        }

        public uint DwMaxBytesPerSec
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.maxBytesPerSec;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.maxBytesPerSec = value;
            }
        }

        public uint DwPaddingGranularity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.paddingGranularity;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.paddingGranularity = value;
            }
        }

        public AviHeaderFlags DwFlags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.flags;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.flags = value;
            }
        }

        public uint DwTotalFrames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalFrames;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalFrames = value;
            }
        }

        public uint DwInitialFrames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.initialFrames;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.initialFrames = value;
            }
        }

        public uint DwStreams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.streams;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.streams = value;
            }
        }

        public uint DwSuggestedBufferSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.suggestedBufferSize;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.suggestedBufferSize = value;
            }
        }

        public uint DwWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.width;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.width = value;
            }
        }

        public uint DwHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.height;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.height = value;
            }
        }

        /// <summary>
        /// Consumes exactly 56 bytes: ten values, then four reserved ones, so the stream must sit
        /// at the first byte of this header when it is called. It returns true on every path that
        /// completes. If the stream ends early, BinaryReader throws EndOfStreamException, leaving
        /// the properties read so far set and the rest unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Parse()
        {
            // Order matters here because each ReadUInt32 consumes the next four bytes as
            // little-endian. For example, the bytes 40 9C 00 00 give 40000, and swapping two of
            // these lines would swap their values.
            this.DwMicroSecPerFrame = this.reader.ReadUInt32();
            this.DwMaxBytesPerSec = this.reader.ReadUInt32();
            this.DwPaddingGranularity = this.reader.ReadUInt32();
            // The enum cast does not validate the value, so any 32-bit pattern is accepted as it
            // stands.
            this.DwFlags = (AviHeaderFlags)this.reader.ReadUInt32();
            this.DwTotalFrames = this.reader.ReadUInt32();
            this.DwInitialFrames = this.reader.ReadUInt32();
            this.DwStreams = this.reader.ReadUInt32();
            this.DwSuggestedBufferSize = this.reader.ReadUInt32();
            this.DwWidth = this.reader.ReadUInt32();
            this.DwHeight = this.reader.ReadUInt32();

            /* Reserved */
            this.reader.ReadUInt32();
            this.reader.ReadUInt32();
            this.reader.ReadUInt32();
            this.reader.ReadUInt32();
            // By this point the reserved reads have advanced the reader past the whole header
            // without keeping those values.
            return true;
        }
    }
}
