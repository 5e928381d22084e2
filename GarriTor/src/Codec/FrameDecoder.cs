namespace Codec
{
    using System;
    using System.Security;

    /// <summary>
    /// Decodes frames from source data and returns them in the requested output format
    /// </summary>
    internal sealed class FrameDecoder
    {
        /// <summary>
        /// Receives the dimensions of the decoded picture
        /// </summary>
        internal EqualityHelper Options;

        /// <summary>
        /// Information about the decoded stream
        /// </summary>
        internal StreamInfo Info;

        /// <summary>
        /// The position handed to the dispatcher on initialization
        /// </summary>
        internal int Position = 0;

        /// <summary>
        /// Number of decode calls made so far
        /// </summary>
        private int decodeCount = 0;

        /// <summary>
        /// Count of how many bytes are in the source data currently
        /// </summary>
        private uint dataLength = 0;

        /// <summary>
        /// The current index in the buffer being processed
        /// </summary>
        private int dataOffset = 0;

        /// <summary>
        /// The source of the data to decode
        /// </summary>
        internal InputSource Parser = null;
        
        /// <summary>
        /// Colorspace and image format of the uncompressed video
        /// </summary>
        public GarriTor.ColorSpace.ColorFormat OutputFormat;
        
        /// <summary>
        /// Whether there are more frames available to be read out
        /// </summary>
        private bool hasPendingFrames = false;

        /// <summary>
        /// Settings handed to the dispatcher on initialization
        /// </summary>
        private DecoderSetup.Settings settings;

        /// <summary>
        /// Decodes the next frame from the source data
        /// </summary>
        /// <param name="dataToProcess">The source data</param>
        /// <param name="length">The number of bytes of source data to decode</param>
        /// <returns>The decoded frame, or null if no frame was available</returns>
        public byte[] DecodeFrame(byte[] dataToProcess, int length)
        {
            dataLength = (uint)length;

            DecodeContext context = new DecodeContext();
            byte[] videoContainer = null;
            MacroBlock block = null;
            decodeCount++;

            // The cast to long keeps the comparison from wrapping. A negative length becomes a
            // huge uint (-1 gives 4294967295), so it always exceeds the bytes remaining after
            // dataOffset.
            if (dataToProcess.Length - dataOffset < (long)dataLength)
            {
                Fail(BitHelper.GetString(0, 7874636, 'J'));
            }

            // Feed the data to the decoder
            if ((int)RequestDispatcher.InvokeHandler(Info, dataToProcess, dataOffset, dataLength, context, 0) != 0)
            {
                // Any nonzero result from the handler is treated as a decoding failure.
                Fail(BitHelper.GetString(8, 7874670, 'Ü'));
            }

            MacroBlock decodedFrame = RequestDispatcher.FindHandler(Info, ref block);
            if (decodedFrame == null)
            {
                // No frame is ready yet, so this returns null and leaves Options with the previous
                // dimensions.
                return videoContainer;
            }

            // 420P has 1/4 the amount of u/v data as y, so add the other half
            videoContainer = new byte[decodedFrame.Height * (decodedFrame.Width + (decodedFrame.Width >> 1))];

            // These are set before any conversion because the conversion calls read the width and
            // height back from Options (Right is width, Hash is height).
            this.Options.Hash = decodedFrame.Height;
            this.Options.Right = decodedFrame.Width;

            // Copy the planar data
            int destinationIndex = 0;
            // Planes are written back to back into one packed buffer, so destinationIndex carries
            // over from one plane to the next.
            for (uint plane = 0u; plane < 3u; plane++)
            {
                // The output holds the third source plane before the second one
                uint sourcePlane;
                if (plane == 0u)
                {
                    sourcePlane = plane;
                }
                else if (plane == 1u)
                {
                    sourcePlane = 2u;
                }
                else
                {
                    sourcePlane = 1u;
                }

                // Chroma planes have half the width and height of the luma plane
                int rowLength = (int)(decodedFrame.Width >> (sourcePlane == 0u ? 0 : 1));
                int sourceIndex = decodedFrame.PlaneOffsets[sourcePlane];
                // Only plane 0 maps to source plane 0, so testing plane here gives the same shift
                // as testing sourcePlane above.
                uint rowCount = decodedFrame.Height >> (plane == 0u ? 0 : 1);

                for (uint row = 0u; row < rowCount; row++)
                {
                    ArrayCopier.Copy<Array, Array>((byte[])decodedFrame.Data, sourceIndex, videoContainer, destinationIndex, rowLength, 'ŗ', 377);
                    // The source advances by the plane stride, which may exceed rowLength when
                    // rows are padded. The destination advances by rowLength only, so its rows
                    // stay packed.
                    sourceIndex += decodedFrame.PlaneStrides[sourcePlane];
                    destinationIndex += rowLength;
                }
            }

            // The caller receives the whole backing array of the returned segment.
            if (OutputFormat == GarriTor.ColorSpace.ColorFormat.RGB)
            {
                // Convert YUV data to RGB data
                ArraySegment<byte> segment = GarriTor.ColorSpace.ColorSpaceConversion.YV12ToRGB(new ArraySegment<byte>(videoContainer), (int)this.Options.Right, (int)this.Options.Hash);

                // return the result
                return segment.Array;
            }

            if (OutputFormat == GarriTor.ColorSpace.ColorFormat.RGBA)
            {
                ArraySegment<byte> argbSegment = GarriTor.ColorSpace.ColorSpaceConversion.YV12ToARGB(new ArraySegment<byte>(videoContainer), (int)this.Options.Right, (int)this.Options.Hash);
                return argbSegment.Array;
            }

            // simply return the raw data
            return videoContainer;
        }

        /// <summary>
        /// Reports a decoding failure
        /// </summary>
        /// <param name="message">The failure message</param>
        public static void Fail(string message)
        {
            ErrorReporter.Report<string>(message, 927, 991);
        }

        /// <summary>
        /// Prepares the parser and the stream information for decoding
        /// </summary>
        /// <returns>Always <b>true</b></returns>
        public bool Initialize()
        {
            Info = new StreamInfo();
            Parser = new InputSource();
            Parser.Reset();
            // Info is passed by ref, so the dispatcher may replace the instance created above.
            // Parser must already be reset, and settings.Mode must already be set, which the
            // constructor does.
            RequestDispatcher.Dispatch(ref this.Info, this.Parser, this.Options, this.Position, this.settings.Mode);

            // Pending frames from an earlier session are discarded.
            hasPendingFrames = false;
            return true;
        }

        /// <summary>
        /// Gets a <see cref="uint"/> from some source data (as a replacement to <see cref="BitConverter.ToUInt32(byte[], int)"/>)
        /// </summary>
        /// <param name="data">The source data to get the <see cref="uint"/> from</param>
        /// <param name="index">The index in the source data to get the <see cref="uint"/> from</param>
        /// <returns>The <see cref="uint"/> read from the source data</returns>
        public static uint ReadUInt32(byte[] data, int index)
        {
            // The bytes are read as little-endian regardless of machine byte order. Bytes 01 02 03
            // 04 give 0x04030201. The caller must make sure index + 3 is inside the array.
            int num = (int)data[index + 3] << 24 | (int)data[index + 2] << 16;
            int num2 = (int)data[index + 1] << 8;
            // Shifting into bit 31 can make the int negative, and the uint cast restores the
            // unsigned value.
            return (uint)(num | num2 | (int)data[index]);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FrameDecoder()
        {
            this.settings = new DecoderSetup.Settings();
            Options = new EqualityHelper();
            // This mode is passed to the dispatcher by Initialize unless it is changed first.
            this.settings.Mode = 5;
        }

        /// <summary>
        /// Gets the inner exception of an exception when the keys match
        /// </summary>
        /// <param name="exception">The exception to unwrap</param>
        /// <param name="key">The first key</param>
        /// <param name="salt">The second key</param>
        /// <returns>The inner exception, or null if the keys don't match</returns>
        [SecuritySafeCritical]
        internal static Exception UnwrapException<TException>(TException exception, char key, short salt) where TException : Exception
        {
            // The inner exception is returned only when key XOR salt equals 85, for example key
            // 'U' (85) with salt 0. It may itself be null.
            if ((key ^ salt) - 85 != 0)
            {
                return null;
            }

            return exception.InnerException;
        }

        /// <summary>
        /// Determines whether one time span is shorter than another when the keys match
        /// </summary>
        /// <param name="first">The first time span</param>
        /// <param name="second">The second time span</param>
        /// <param name="key">The first key</param>
        /// <param name="salt">The second key</param>
        /// <returns><b>true</b> if <paramref name="first"/> is less than <paramref name="second"/> and the keys match</returns>
        [SecuritySafeCritical]
        internal static bool IsEarlier(TimeSpan first, TimeSpan second, int key, short salt)
        {
            // This returns false whatever the spans are unless salt XOR key equals 51.
            if ((salt ^ key) - 51 != 0)
            {
                return false;
            }

            return first < second;
        }
    }
}
