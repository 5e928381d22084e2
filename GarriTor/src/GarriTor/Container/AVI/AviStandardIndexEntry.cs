/*
 * Represents one entry of a standard AVI chunk index: a chunk offset, a byte size and a key-frame
 * flag. These are either given directly or read from the stream as two 32-bit values. In the
 * stream form, bit 31 of the size marks a non-key frame, and the constructor strips that bit so
 * DwSize holds only the byte count. Neither constructor sets FrameNumber, Duration or Timestamp;
 * they keep their default values until a caller assigns them.
 */
namespace GarriTor.Container.AVI
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;

    [DebuggerDisplay("{Timestamp}, {IsKeyFrame}")]
    internal class AviStandardIndexEntry : IAviIndexEntry
    {
        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long dwOffset;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long frameNumber;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isKeyFrame;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan duration;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan timestamp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint dwSize;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Builds an entry from known values. The size is stored exactly as given, without the
        /// bit-31 handling that the reader constructor applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AviStandardIndexEntry(uint offset, uint size, bool isKeyFrame)
        {
            this.DwOffset = offset;
            this.DwSize = size;

            this.isKeyFrame = isKeyFrame;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AviStandardIndexEntry(BinaryReader reader)
        {
            this.DwOffset = reader.ReadUInt32();
            this.DwSize = reader.ReadUInt32();

            // The masked value is unsigned, so "<= 0" is true only when bit 31 is clear. A raw
            // size of 0x80000400 gives a non-key frame of 1,024 bytes, and 0x00000400 gives a key
            // frame of the same size.
            this.isKeyFrame = (0x80000000 & this.DwSize) <= 0;

            // The mask must follow the flag test, because it clears the very bit the test reads.
            this.DwSize &= 0x7FFFFFFF;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// After the reader constructor this is the raw 32-bit offset. The owning index then adds
        /// its base offset to it.
        /// </summary>
        public long DwOffset
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dwOffset; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dwOffset = value; }
        }

        public long FrameNumber
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.frameNumber; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.frameNumber = value; }
        }

        /// <summary>
        /// Read-only, because the flag is fixed at construction.
        /// </summary>
        public bool IsKeyFrame
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.isKeyFrame; }
        }

        public TimeSpan Duration
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.duration; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.duration = value; }
        }

        public TimeSpan Timestamp
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.timestamp; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.timestamp = value; }
        }

        public uint DwSize
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dwSize; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dwSize = value; }
        }

        #endregion Properties
    }
}
