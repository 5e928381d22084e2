/*
 * Prepares an encoder's buffers and rate figures. WriteSampleEntries sizes the reference and
 * reconstructed frame planes, and WriteChunkData sizes the picture planes, macroblock buffers,
 * segments and transform sets. WriteChunkData calls AllocateSampleBuffers to set up the macroblock
 * buffers. SetFrameRate turns the bitrate and frame rate into per-frame bit budgets and a rate
 * window. When an allocation fails, WriteString records an error code and message in the frame
 * header, and the method carries on.
 */
using System;

namespace Codec
{
    internal static class RateController
    {
        internal static void WriteSampleEntries(ref Encoder encoder)
        {
            // The count is clamped to between 1 and ShortBound09, so a zero or negative setting
            // still allocates one reference frame.
            int count = encoder.Settings.ReferenceFrameCount;
            if (count > NumericBounds.ShortBound09)
            {
                count = NumericBounds.ShortBound09;
            }
            if (count < 1)
            {
                count = 1;
            }
            for (int index = 0; index < count; index++)
            {
                // Each reference frame gets planes at the configured size with padding 16. A
                // failed allocation records an error and the loop goes on to the next frame.
                if (EventHub.AllocatePlanes(encoder.ReferenceFrames[index].Planes, encoder.Settings.Width, encoder.Settings.Height, 16) != 0)
                {
                    WriteString(encoder.Frame.Header, ResultCode.Error, GarriTor.Network.TransportCompletionParameters.DecodeString(null, 4, 1182849476, null));
                }
            }
            if (EventHub.AllocatePlanes(encoder.ReconstructedFrame.Planes, encoder.Settings.Width, encoder.Settings.Height, 16) != 0)
            {
                WriteString(encoder.Frame.Header, ResultCode.Error, GarriTor.Container.FLVVideoTag.DecodeString(1886734519, null, 4));
            }
            // Points the cursor back at the first reference frame after allocation.
            encoder.ReferenceCursor = 0;
        }

        internal static void WriteString(RecordHeader header, ResultCode code, string message)
        {
            // A null message leaves HasMessage at 0. Otherwise the message is turned into bytes,
            // copied into header.Message, and the last copied byte is set to zero.
            header.Result = code;
            header.HasMessage = 0;
            if (message == null)
            {
                return;
            }
            header.HasMessage = 1;
            byte[] bytes = (byte[])BitPacker.GetBytes(message);
            int length = bytes.Length;
            XmlSelectBox.CopyBytes<Array, Array>(bytes, header.Message, length, 513, '\u0219');
            header.Message[length - 1] = 0;
        }

        internal static int AllocateSampleBuffers(ref Encoder encoder)
        {
            // Allocates one extra row and column of macroblocks, so 20 by 15 macroblocks gives 21
            // * 16 = 336 entries. Previous shares the same buffer as Current, and the stride also
            // gets the extra column.
            encoder.MacroblockBuffers.Current = BufferAllocator.Allocate((encoder.Frame.MbHeight + 1) * (encoder.Frame.MbWidth + 1));
            if (encoder.MacroblockBuffers.Current == null)
            {
                return -2;
            }
            encoder.MacroblockBuffers.Previous = encoder.MacroblockBuffers.Current;
            encoder.MacroblockBuffers.Stride = encoder.Frame.MbStride + 1;
            return 0;
        }

        public static void WriteChunkData(ref Encoder encoder)
        {
            BlockContext frame = encoder.Frame;
            int width = frame.Width;
            int height = frame.Height;
            if (BitPacker.Setup(frame, width, height) != 0)
            {
                WriteString(encoder.Frame.Header, ResultCode.Error, GarriTor.MP4Toolkit.CompressedMovieBox.DecodeString(867946409, 0, null));
            }
            if (AllocateSampleBuffers(ref encoder) != 0)
            {
                WriteString(encoder.Frame.Header, ResultCode.Error, GarriTor.MP4Toolkit.MovieFragmentRandomAccessBox.DecodeString(8, null, 2088316396));
            }
            // Rounds each dimension up to a multiple of 16. A width of 1000 has remainder 8, so it
            // becomes 1008, while 1920 stays the same.
            if ((width & 15) != 0)
            {
                width += 16 - (width & 15);
            }
            if ((height & 15) != 0)
            {
                height += 16 - (height & 15);
            }
            if (EventHub.AllocatePlanes(encoder.SourcePicture, width, height, RateLimits.Padding) != 0)
            {
                WriteString(encoder.Frame.Header, ResultCode.Error, GarriTor.MP4Toolkit.SampleToChunkEntry.DecodeString(1899989310, 7, typeof(BufferedStreamLoader)));
            }
            if (EventHub.AllocatePlanes(encoder.WorkPicture, width, height, 16) != 0)
            {
                WriteString(encoder.Frame.Header, ResultCode.Error, StringTable.DecodeString(2, '\u0003', 683162543));
            }
            // Allocates 24 * 16 = 384 segments per macroblock, so 120 by 68 macroblocks gives
            // 3,133,440 segments.
            int segmentCount = frame.MbWidth * frame.MbHeight * 24 * 16;
            encoder.Segments = Segment.CreateArray(segmentCount);
            encoder.SegmentIndex = 0;
            encoder.SegmentFill = 0;
            encoder.MacroblockCursor = 0;
            encoder.MacroblockTypes = new byte[frame.MbWidth * frame.MbHeight];
            encoder.MacroblockCount = frame.MbWidth * frame.MbHeight;
            // Creates one TransformValues per TransformCount, and the first one becomes the
            // current set.
            encoder.TransformSets = new TransformValues[encoder.Frame.TransformCount];
            for (int index = 0; index < encoder.Frame.TransformCount; index++)
            {
                encoder.TransformSets[index] = new TransformValues();
            }
            encoder.CurrentTransform = encoder.TransformSets[0];
            if (encoder.TransformSets == null || encoder.CurrentTransform == null)
            {
                WriteString(encoder.Frame.Header, ResultCode.Error, GarriTor.MP4Toolkit.BitRateBox.DecodeString(3, 561254285, 2));
            }
        }

        public static int MixKeyByte(int value)
        {
            return 63;
        }

        public static void SetFrameRate(ref Encoder encoder, double frameRate)
        {
            // A frame rate below 0.1, including zero or a negative value, is replaced by 30.
            if (frameRate < 0.1)
            {
                frameRate = 30d;
            }
            encoder.Settings.FrameRate = frameRate;
            encoder.FrameRate = encoder.Settings.FrameRate;
            // Both budgets are the bitrate divided by the frame rate, truncated: 1,000,000 at 30
            // fps gives 33333. A Tolerance of 10 then gives a margin of 3333.
            encoder.BitsPerFrame = (int)(encoder.Settings.Bitrate / encoder.FrameRate);
            encoder.TargetFrameBits = (int)(encoder.Settings.Bitrate / encoder.FrameRate);
            encoder.FrameBitMargin = encoder.TargetFrameBits * encoder.Settings.Tolerance / 100;
            // The window is half the frame rate plus two, with a minimum of 12. At 30 fps it is
            // 17, while 10 fps gives 7, which is raised to 12.
            encoder.RateWindow = (int)(encoder.FrameRate / 2d) + 2;
            if (encoder.RateWindow < 12)
            {
                encoder.RateWindow = 12;
            }
            if (encoder.Settings.RateControlMode == 0)
            {
                return;
            }
            if (encoder.Settings.ReferenceFrameCount == 0)
            {
                return;
            }
            // Only when rate control is on and reference frames are set is the window capped at
            // one less than the reference frame count.
            if (encoder.RateWindow > encoder.Settings.ReferenceFrameCount - 1)
            {
                encoder.RateWindow = encoder.Settings.ReferenceFrameCount - 1;
            }
        }

        internal static int ScaleValue(int value, int multiplier, int divisor)
        {
            // The values are widened to long so the product cannot overflow before the division.
            // For example, 100000 * 50000 / 1000 gives 5,000,000. A zero divisor throws
            // DivideByZeroException.
            long factor = multiplier;
            long denominator = divisor;
            long number = value;
            return (int)(number * factor / denominator);
        }
    }
}
