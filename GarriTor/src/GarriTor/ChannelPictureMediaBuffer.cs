using System;
using System.Runtime.CompilerServices;

namespace GarriTor
{
    /// <summary>
    /// Packed (interleaved channel) picture: every pixel takes BytesPerPixel bytes in one plane,
    /// as in Gray8, Rgb24 and Rgb32.
    /// </summary>
    public abstract class ChannelPictureMediaBuffer : PictureMediaBuffer
    {
        protected internal abstract Int32 BytesPerPixel { get; }

        /// <summary>
        /// Shares the template's buffer and copies its metadata (times, key frame flags).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ChannelPictureMediaBuffer(PictureMediaBuffer inputBuffer)
            : base(inputBuffer.Buffer)
        {
            CopyMetaDataFrom(inputBuffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ChannelPictureMediaBuffer(OffsetBuffer<Byte> inputBuffer)
            : base(inputBuffer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ChannelPictureMediaBuffer(Byte[] inputArray)
            : base(inputArray)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ChannelPictureMediaBuffer(int size)
            : base(size)
        {
        }

        /// <summary>
        /// Copies the pixels into a new picture of the same type, with the metadata and Width,
        /// Height, Stride and Format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override MediaBuffer<byte> DeepCopy()
        {
            var copy = (ChannelPictureMediaBuffer)Activator.CreateInstance(GetType(), Buffer.DeepCopy());
            copy.CopyMetaDataFrom(this);
            copy.Width = Width;
            copy.Height = Height;
            copy.Stride = Stride;
            copy.Format = Format;
            return copy;
        }
    }
}
