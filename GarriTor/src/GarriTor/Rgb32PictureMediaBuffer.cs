/*
 * Picture buffer for 32-bit RGB, at four bytes per pixel. Every constructor sets the format and
 * the byte width. Constructors that know the dimensions also set the row stride to width times
 * four, with no row padding.
 */
using System;
using System.ComponentModel;

namespace GarriTor
{
    public sealed class Rgb32PictureMediaBuffer : ChannelPictureMediaBuffer
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly int _bytesPerPixel;

        /// <summary>
        /// Returns the per-instance field, which every constructor sets to 4.
        /// </summary>
        protected internal sealed override Int32 BytesPerPixel { get { return _bytesPerPixel; } }

        /// <summary>
        /// Width and height are copied from the given picture. The stride is then recomputed from
        /// the width rather than taken from that picture.
        /// </summary>
        public Rgb32PictureMediaBuffer(PictureMediaBuffer inputBuffer)
            : base(inputBuffer)
        {
            _bytesPerPixel = 4;
            Format = PictureFormat.Rgb32;
            Width = inputBuffer.Width;
            Height = inputBuffer.Height;
            // For example, a picture 640 pixels wide gets Stride = 640 × 4 = 2560 bytes.
            Stride = Width * BytesPerPixel;
        }

        /// <summary>
        /// Width, Height and Stride keep whatever values the base constructor gives them.
        /// </summary>
        public Rgb32PictureMediaBuffer(OffsetBuffer<Byte> inputBuffer)
            : base(inputBuffer)
        {
            _bytesPerPixel = 4;
            Format = PictureFormat.Rgb32;
        }

        /// <summary>
        /// Uses the caller's width and height, so the stride follows them even if the buffer length
        /// does not match.
        /// </summary>
        internal Rgb32PictureMediaBuffer(OffsetBuffer<Byte> inpuBuffer, int width, int height)
            : base(inpuBuffer)
        {
            _bytesPerPixel = 4;
            Width = width;
            Height = height;
            Format = PictureFormat.Rgb32;
            Stride = Width * BytesPerPixel;
        }

        /// <summary>
        /// Like the next constructor, this sets only the format and pixel size and leaves the
        /// dimensions to the base class.
        /// </summary>
        internal Rgb32PictureMediaBuffer(Byte[] inputArray)
            : base(inputArray)
        {
            _bytesPerPixel = 4;
            Format = PictureFormat.Rgb32;
        }

        internal Rgb32PictureMediaBuffer(int size)
            : base(size)
        {
            _bytesPerPixel = 4;
            Format = PictureFormat.Rgb32;
        }

        /// <summary>
        /// Allocates width × height × 4 bytes. For example, 2 × 2 pixels gives 16 bytes and a
        /// stride of 8.
        /// </summary>
        public Rgb32PictureMediaBuffer(int width, int height)
            : base(width * height * 4)
        {
            _bytesPerPixel = 4;
            Width = width;
            Height = height;
            Format = PictureFormat.Rgb32;
            Stride = Width * BytesPerPixel;
        }
    }
}
