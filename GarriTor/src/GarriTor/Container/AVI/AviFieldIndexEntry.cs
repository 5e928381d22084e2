/*
 * Holds one entry of a two-field chunk index, read from the stream as three consecutive unsigned
 * 32-bit values: the first-field offset, the size, then the second-field offset. The constructor
 * takes exactly 12 bytes from the reader in that order. Both offsets are widened to long so that
 * the owning standard index can add its 64-bit base offset to them in place after construction.
 */
namespace GarriTor.Container.AVI
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;

    internal class AviFieldIndexEntry : IAviIndexEntry
    {
        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long dwOffset;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long dwOffsetField2;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint dwSize;

        #endregion Fields

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AviFieldIndexEntry(BinaryReader reader)
        {
            // The read order is fixed by the entry layout: the size sits between the two offsets,
            // so swapping these calls would mix up the size and the second offset.
            this.DwOffset = reader.ReadUInt32();
            this.DwSize = reader.ReadUInt32();
            this.DwOffsetField2 = reader.ReadUInt32();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Holds the raw 32-bit value after construction and becomes a stream position only once
        /// the owning index adds its base offset.
        /// </summary>
        public long DwOffset
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dwOffset; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dwOffset = value; }
        }

        /// <summary>
        /// Treated like DwOffset: raw on construction, then shifted by the same base offset.
        /// </summary>
        public long DwOffsetField2
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dwOffsetField2; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dwOffsetField2 = value; }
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
