/*
 * Picture buffer for packed 24-bit RGB, at three bytes per pixel. Every constructor sets the
 * format and the byte width. Constructors that know the dimensions also set the row stride to
 * width times three, with no row padding.
 */
using System;
using System.ComponentModel;

namespace GarriTor
{
    public sealed class Rgb24PictureMediaBuffer : ChannelPictureMediaBuffer
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly Int32 _bytesPerPixel;

        /// <summary>
        /// Returns the per-instance field, which every constructor sets to 3.
        /// </summary>
        protected internal sealed override Int32 BytesPerPixel { get { return _bytesPerPixel; } }

        /// <summary>
        /// Width and height are copied from the given picture. The stride is then recomputed from
        /// the width rather than taken from that picture.
        /// </summary>
        public Rgb24PictureMediaBuffer(PictureMediaBuffer inputBuffer)
            : base(inputBuffer)
        {
            _bytesPerPixel = 3;
            Format = PictureFormat.Rgb24;
            Width = inputBuffer.Width;
            Height = inputBuffer.Height;
            // For example, a picture 640 pixels wide gets Stride = 640 × 3 = 1920 bytes.
            Stride = Width * BytesPerPixel;
        }

        /// <summary>
        /// Width, Height and Stride keep whatever values the base constructor gives them.
        /// </summary>
        public Rgb24PictureMediaBuffer(OffsetBuffer<Byte> inputBuffer)
            : base(inputBuffer)
        {
            _bytesPerPixel = 3;
            Format = PictureFormat.Rgb24;
        }

        /// <summary>
        /// Uses the caller's width and height, so the stride follows them even if the buffer length
        /// does not match.
        /// </summary>
        public Rgb24PictureMediaBuffer(OffsetBuffer<Byte> inpuBuffer, int width, int height)
            : base(inpuBuffer)
        {
            _bytesPerPixel = 3;
            Width = width;
            Height = height;
            Format = PictureFormat.Rgb24;
            Stride = Width * BytesPerPixel;
        }

        /// <summary>
        /// Like the next constructor, this sets only the format and pixel size and leaves the
        /// dimensions to the base class.
        /// </summary>
        internal Rgb24PictureMediaBuffer(Byte[] inputArray)
            : base(inputArray)
        {
            _bytesPerPixel = 3;
            Format = PictureFormat.Rgb24;
        }

        internal Rgb24PictureMediaBuffer(int size)
            : base(size)
        {
            _bytesPerPixel = 3;
            Format = PictureFormat.Rgb24;
        }

        /// <summary>
        /// Allocates width × height × 3 bytes. For example, 2 × 2 pixels gives 12 bytes and a
        /// stride of 6.
        /// </summary>
        public Rgb24PictureMediaBuffer(int width, int height)
            : base(width * height * 3)
        {
            _bytesPerPixel = 3;
            Width = width;
            Height = height;
            Format = PictureFormat.Rgb24;
            Stride = Width * BytesPerPixel;
        }
    }
}
