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
    }
}
