/*
 * Describes pictures whose planes lie at separate positions in one byte buffer. PlanarInformation
 * holds an offset and a stride for one plane. PlanarPictureMediaBuffer keys these by PlanarName,
 * next to the format and dimensions passed to its constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor
{
    /// <summary>
    /// Holds the two values as given; neither the constructor nor the setters check them.
    /// </summary>
    public class PlanarInformation
    {
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int offset;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int stride;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlanarInformation(int offset, int stride)
        {
            Offset = offset;
            Stride = stride;
        }

        public int Offset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return offset; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { offset = value; }
        }

        public int Stride
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return stride; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { stride = value; }
        }
    }

    public abstract class PlanarPictureMediaBuffer : PictureMediaBuffer
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDictionary<PlanarName, PlanarInformation> planarInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PlanarPictureMediaBuffer(PictureFormat format, int width, int height, OffsetBuffer<byte> inputBuffer, IDictionary<PlanarName, PlanarInformation> planarInfo) 
            : base(inputBuffer)
        {
            // Format is assigned after the base constructor, replacing its Rgb24 default. The
            // picture-level Stride is not set here and stays 0, so CheckPreconditions fails until
            // it is assigned.
            Format    = format;
            Width     = width;
            Height    = height;
            // Keeps the caller's dictionary reference rather than a copy, so later changes to it
            // by the caller are visible here.
            PlanarInfo = planarInfo;
        }

        public IDictionary<PlanarName, PlanarInformation> PlanarInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planarInfo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { planarInfo = value; }
        }
    }
}
