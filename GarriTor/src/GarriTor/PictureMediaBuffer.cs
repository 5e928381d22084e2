/*
 * Abstract base for byte picture buffers built on MediaBuffer<byte>. It adds a pixel format,
 * width, height and stride on top of the inherited buffer. The static factories build concrete
 * Gray8, Rgb24 or Rgb32 buffers by reflection: some take the size from a template picture, others
 * call a subtype constructor that takes width and height or an OffsetBuffer<byte>. The
 * CopyMetaDataFrom overloads route picture sources back to the base copy and return this for
 * chaining. CheckPreconditions checks that dimensions, stride, buffer and format fit together
 * before the buffer is used.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GarriTor.Helpers;

namespace GarriTor
{
    public abstract class PictureMediaBuffer : MediaBuffer<byte>
    {
        /// <summary>
        /// Each constructor here sets this to Rgb24. Subclasses must overwrite it after the base
        /// call, as PlanarPictureMediaBuffer does, or the size check in CheckPreconditions uses
        /// Rgb24.
        /// </summary>
        public PictureFormat Format;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int width;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int height;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int stride;

        /// <summary>
        /// Width, Height and Stride stay 0 after any of these constructors, so CheckPreconditions
        /// fails until the caller or a subclass sets them.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        protected PictureMediaBuffer( OffsetBuffer<byte> inputBuffer )
            : base( inputBuffer )
        {
            Format = PictureFormat.Rgb24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PictureMediaBuffer(int size)
            : base(size)
        {
            Format = PictureFormat.Rgb24;
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected PictureMediaBuffer( byte[] inputArray )
            : base( inputArray )
        {
            Format = PictureFormat.Rgb24;
        }

        public int Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return width; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { width = value; }
        }

        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return height; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { height = value; }
        }

        public int Stride
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return stride; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { stride = value; }
        }

        #region Static

        /// <summary>
        /// Maps the enum to one of the three packed types. Any other value, planar formats
        /// included, throws ArgumentException.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        [Obsolete( "This method is obsolete and will be deprecated soon. Please use the generic version of CreateFromTemplate." )]
        static PictureMediaBuffer CreateFromTemplate(int width, int height, PictureFormat format)
        {
            switch (format)
            {
                case PictureFormat.Gray8:
                    return CreateFromTemplate<Gray8PictureMediaBuffer>( width, height );
                case PictureFormat.Rgb24:
                    return CreateFromTemplate<Rgb24PictureMediaBuffer>( width, height );
                case PictureFormat.Rgb32:
                    return CreateFromTemplate<Rgb32PictureMediaBuffer>( width, height );
                default:
                    throw new ArgumentException( string.Format( "Format {0} not yet supported.", format ) );
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T CreateFromTemplate<T>(int width, int height)
            where T : PictureMediaBuffer
        {
            // The constructor is chosen at run time, so T needs a public constructor taking (int,
            // int). Otherwise Activator throws rather than returning null.
            return Activator.CreateInstance(typeof(T), width, height) as T;
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        internal static T CreateFromBuffer<T>(OffsetBuffer<byte> buffer ) where T : ChannelPictureMediaBuffer
        {
            // T must have a constructor that takes a single OffsetBuffer<byte>. The buffer is
            // passed straight to that constructor.
            return Activator.CreateInstance( typeof( T ), buffer ) as T;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T CreateFromTemplate<T>(PictureMediaBuffer inputBuffer)
            where T : PictureMediaBuffer
        {
            Precondition.Evaluate(inputBuffer is ChannelPictureMediaBuffer, "Currently just packed RGB or GRAY pictures are supported in this method.");

            // Only Width and Height are taken from the input; its pixels, stride and format are
            // not. A Gray8 template made from a 640x480 Rgb24 input is therefore a 640x480 Gray8
            // buffer.
            return CreateFromTemplate<T>(inputBuffer.Width, inputBuffer.Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PictureMediaBuffer CreateFromTemplate(PictureMediaBuffer inputBuffer)
        {
            Precondition.Evaluate(inputBuffer is ChannelPictureMediaBuffer, "Currently just packed RGB or GRAY pictures are supported in this method.");

            // The cast targets the overload below, which picks the concrete type from the input's
            // run-time type rather than from Format.
            return CreateFromTemplate(inputBuffer as ChannelPictureMediaBuffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ChannelPictureMediaBuffer CreateFromTemplate(ChannelPictureMediaBuffer inputBuffer)
        {
            // Type patterns never match null. A null input, or a ChannelPictureMediaBuffer of any
            // other subtype, falls through to the throw after the switch.
            switch ((inputBuffer as ChannelPictureMediaBuffer))
            {
                case Gray8PictureMediaBuffer _:
                    return CreateFromTemplate<Gray8PictureMediaBuffer>(inputBuffer.Width, inputBuffer.Height);
                case Rgb24PictureMediaBuffer _:
                    return CreateFromTemplate<Rgb24PictureMediaBuffer>(inputBuffer.Width, inputBuffer.Height);
                case Rgb32PictureMediaBuffer _:
                    return CreateFromTemplate<Rgb32PictureMediaBuffer>(inputBuffer.Width, inputBuffer.Height);
            }

            throw new ArgumentException("Invalid operation.");
        }

        /// <summary>
        /// Compares pixel area only. For example, 640x480 gives 307200 and 500x600 gives 300000, so
        /// this returns true. Equal areas make both operators return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator >(PictureMediaBuffer picture1, PictureMediaBuffer picture2)
        {
            return picture1.Width * picture1.Height > picture2.Width * picture2.Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator <(PictureMediaBuffer picture1, PictureMediaBuffer picture2)
        {
            return picture1.Width * picture1.Height < picture2.Width * picture2.Height;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override MediaBuffer<byte> CopyMetaDataFrom(MediaBuffer<byte> source)
        {
            // Being sealed, this routing cannot be changed by subclasses. Non-picture sources go
            // straight to the base copy, and pictures go to the typed overload below.
            if (!(source is PictureMediaBuffer picture))
            {
                return base.CopyMetaDataFrom(source);
            }

            return CopyMetaDataFrom(picture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PictureMediaBuffer CopyMetaDataFrom(PictureMediaBuffer source)
        {
            // Delegates the copy to the base with the same source, then returns this typed as a
            // picture so calls can be chained.
            base.CopyMetaDataFrom(source);

            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T CopyMetaDataFrom<T>(PictureMediaBuffer source)
            where T : PictureMediaBuffer
        {
            // Yields null when this instance is not a T. The copy has still taken place by then.
            return CopyMetaDataFrom(source) as T;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckPreconditions()
        {
            // The checks run in this order, so a null buffer is reported before Buffer.Count is
            // read in the last check.
            Precondition.Evaluate(Width != 0 && Height != 0, "Dimensions of the picture are 0.");
            Precondition.Evaluate(Stride >= Width, "Stride is lower than width.");
            Precondition.Evaluate(Buffer != null, "Picture buffer is null.");
            // Packed formats take their integer value in bytes per pixel (Rgb24: 640x480 needs Count >=
            // 921600), the planar 4:2:0 ones 12 bits (NV12: 460800). Stride padding is not counted.
            Precondition.Evaluate(Buffer.Count >= (Format >= PictureFormat.Yv12 ? Width * Height * 3 / 2 : Width * Height * (int)Format), "Picture buffer is too small for image dimensions and format.");
        }
    }
}
