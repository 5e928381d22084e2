/*
 * Reads a bitmap info header in the standard Windows BITMAPINFOHEADER layout: eleven fields in
 * fixed order, 40 bytes in all. The constructor always consumes exactly those 40 bytes, whatever
 * BiSize says, so a caller handling a longer header must move the stream past the extra bytes
 * itself. Fields that are signed 32-bit in the layout are widened into long, and the unsigned ones
 * are kept as uint or ushort. Nothing is checked: every value is stored as read, and the
 * properties let a caller overwrite any of them later.
 */
namespace GarriTor.Container.AVI
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;

    internal class BitmapInfoheader
    {
        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint biSize;

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long biWidth;

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long biHeight;

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ushort biPlanes;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ushort biBitCount;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint biCompression;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint biSizeImage;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long biXPelsPerMeter;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long biYPelsPerMeter;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint biClrUsed;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint biClrImportant;

        #endregion Fields

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BitmapInfoheader(BinaryReader reader)
        {
            // BiSize is the header's own stated length, read first as in the layout. It is stored
            // only and does not change how many bytes follow.
            this.BiSize = reader.ReadUInt32();
            // Width and height are read as signed Int32 and widened, so their sign survives. In
            // this layout a negative height means the rows are stored top-down.
            this.BiWidth = reader.ReadInt32();
            this.BiHeight = reader.ReadInt32();
            // Planes and bit count are 16-bit fields, so each of them advances the stream by 2
            // bytes rather than 4.
            this.BiPlanes = reader.ReadUInt16();
            this.BiBitCount = reader.ReadUInt16();
            // The compression code is kept as the raw 32-bit value; no mapping to a codec happens
            // here.
            this.BiCompression = reader.ReadUInt32();
            // In this layout the image size may be zero for uncompressed bitmaps, so it cannot be
            // relied on as a byte count.
            this.BiSizeImage = reader.ReadUInt32();
            // The resolution fields are signed in the layout and, like width and height, are
            // widened into long.
            this.BiXPelsPerMeter = reader.ReadInt32();
            this.BiYPelsPerMeter = reader.ReadInt32();
            // In this layout a zero BiClrUsed means the maximum colour count for the bit depth,
            // and a zero BiClrImportant means all colours are needed.
            this.BiClrUsed = reader.ReadUInt32();
            this.BiClrImportant = reader.ReadUInt32();
        }

        #endregion Constructors

        #region Properties

        public uint BiSize
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.biSize; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.biSize = value; }
        }

        /// <summary>
        /// Values set by the constructor fit in Int32, but the setter accepts any long.
        /// </summary>
        public long BiWidth
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.biWidth; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.biWidth = value; }
        }

        public long BiHeight
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.biHeight; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.biHeight = value; }
        }

        public ushort BiPlanes
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.biPlanes; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.biPlanes = value; }
        }

        public ushort BiBitCount
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.biBitCount; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.biBitCount = value; }
        }

        public uint BiCompression
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.biCompression; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.biCompression = value; }
        }

        public uint BiSizeImage
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.biSizeImage; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.biSizeImage = value; }
        }

        public long BiXPelsPerMeter
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.biXPelsPerMeter; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.biXPelsPerMeter = value; }
        }

        public long BiYPelsPerMeter
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.biYPelsPerMeter; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.biYPelsPerMeter = value; }
        }

        public uint BiClrUsed
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.biClrUsed; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.biClrUsed = value; }
        }

        public uint BiClrImportant
        {
            [ MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.biClrImportant; }
            [ MethodImpl(MethodImplOptions.NoInlining)]
            set { this.biClrImportant = value; }
        }

        #endregion Properties
    }
}
