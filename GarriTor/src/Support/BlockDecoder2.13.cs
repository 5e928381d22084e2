/*
 * Validates encoder settings and a hash context, copies them into session state, and keeps an
 * encoding mode in step with per-frame timing. WriteTrackBoxes runs the range checks, and
 * CheckFrameRate runs it again after requiring that the frame size match a.Source and that
 * LagFrames not exceed a.Source.LagFrames. CopyTrackInfo maps the validated settings field by
 * field onto a SessionState. SetChunkOffsets derives plane pointers and sizes from a
 * DashUriSource. WriteBits recomputes the mode from a frame's numbers and calls Process only when
 * the mode has changed.
 */
using System;
using GarriTor.Dash;
using GarriTor.MP4Toolkit;
using GarriTor.Network;
using GarriTor.Rtsp;
using GarriTor.Sdp;

namespace Support
{
    internal static partial class BlockDecoder2
    {
        /// <summary>
        /// Runs every check in turn on a single AcceptingItem, so a later check can still run after
        /// an earlier one fails. The result depends only on the first byte of a.Payload once all
        /// checks are done. It returns Value8 when that byte differs from 45, otherwise Value0.
        /// </summary>
        public static TenKinds WriteTrackBoxes(AcceptingItem a, EncoderSettings b, HashContext c)
        {
            int height, width, packetSize;
            // Payload is seeded before any check, so the first-byte test at the end starts from
            // this value.
            a.Payload = BlockMath.Encode(DashReader.DecodeString(1192958049, 4, 15));
            CheckRange(a, b.Width, 2, 16384);
            CheckRange(a, b.Height, 2, 16384);
            CheckRange(a, b.TimeBase.Denominator, 1, 1000000000);
            // The numerator's upper bound is the denominator, so a time base may not exceed one
            // unit per tick.
            CheckRange(a, b.TimeBase.Numerator, 1, (int)b.TimeBase.Denominator);
            CheckUpperBound(a, b.Profile, 3);
            CheckUpperBound(a, b.MinQuantizer, 63);
            CheckUpperBound(a, b.MaxQuantizer, 63);
            CheckUpperBound(a, b.ThreadCount, 64);
            CheckUpperBound(a, b.LagFrames, 25);
            CheckRange(a, (uint)b.EndUsage, 0, 1);
            CheckUpperBound(a, b.Undershoot, 100);
            CheckUpperBound(a, b.Overshoot, 100);
            CheckRange(a, (uint)b.KeyFrameMode, 0, 1);
            CheckBoolean(a, b.ResizeAllowed);
            CheckUpperBound(a, b.DropFrameThreshold, 100);
            CheckUpperBound(a, b.FrameRate, 100);
            CheckUpperBound(a, b.ResizeDownThreshold, 100);
            CheckRange(a, (uint)b.PassMode, 0, 2);
            // A key-frame mode other than Value0 combined with a positive minimum distance that
            // differs from the maximum is reported as an error.
            if (b.KeyFrameMode != ZeroAliasFlag.Value0 && b.KeyFrameMinDistance != b.KeyFrameMaxDistance && b.KeyFrameMinDistance > 0u)
            {
                SetError(a, ObjectFactory.DecodeString(8, null, 523397110, null));
            }
            CheckBoolean(a, c.WordA);
            CheckRange(a, (uint)c.Parent, 0, 2);
            CheckRange(a, c.Rounds, -16, 16);
            CheckUpperBound(a, c.WordB, 6);
            CheckRange(a, c.WordE, 0, 3);
            CheckUpperBound(a, c.WordC, 7);
            CheckRange(a, c.WordF, 0, 15);
            CheckUpperBound(a, c.WordG, 6);
            CheckRange(a, c.WordH, 1, 3);
            // These extra checks on the metadata buffer apply only to PassMode Value2.
            if (b.PassMode == ThreeChoices.Value2)
            {
                // Dimensions are rounded up to whole 16-pixel blocks, e.g. 1920x1080 gives 120 by
                // 68, and GetShift then receives 8160.
                height = (int)((b.Height + 15u) / 16u);
                width = (int)((b.Width + 15u) / 16u);
                packetSize = GetShift((uint)(height * width));
                if (b.Metadata.Data == null)
                {
                    SetError(a, DashUriSource.DecodeString(null, 4, 1624528660, 5));
                }
                if (b.Metadata.Sizes[0] % packetSize != 0)
                {
                    SetError(a, ObjectFactory.DecodeString(1, null, 523397031, null));
                }
                // The first metadata size must hold at least two packetSize units, besides being a
                // whole multiple of packetSize.
                if (b.Metadata.Sizes[0] < 2 * packetSize)
                {
                    SetError(a, ObjectFactory.DecodeString(7, null, 523396986, null));
                }
            }
            if (a.Payload[0] != 45)
            {
                return TenKinds.Value8;
            }
            return TenKinds.Value0;
        }

        /// <summary>
        /// Assumes the settings were already checked by WriteTrackBoxes. Copies them one to one,
        /// except for a few fields that are derived from them. It always returns Value0.
        /// </summary>
        internal static TenKinds CopyTrackInfo(SessionState a, EncoderSettings b, HashContext c)
        {
            a.Delta = (int)b.ThreadCount;
            a.Sequence = (int)b.Profile;
            a.WindowSize = (int)b.Width;
            a.Offset = (int)b.Height;
            // The frame rate is the denominator over the numerator, e.g. 30000/1001 gives about
            // 29.97. A rate above 180, such as 1000/1, is replaced by 30.
            a.Ratio = (double)b.TimeBase.Denominator / b.TimeBase.Numerator;
            if (a.Ratio > 180)
            {
                a.Ratio = 30;
            }
            a.Eta = (int)b.ErrorResilience;
            // PassMode Value0, Value1 and Value2 map to modes 2, 3 and 5, the same values
            // WriteBits uses.
            switch (b.PassMode)
            {
                case ThreeChoices.Value0:
                    a.Mode = 2;
                    break;
                case ThreeChoices.Value1:
                    a.Mode = 3;
                    break;
                case ThreeChoices.Value2:
                    a.Mode = 5;
                    break;
            }
            // Under PassMode Value1, lag is forced off whatever LagFrames holds.
            if (b.PassMode == ThreeChoices.Value1)
            {
                a.Gain = 0;
                a.Priority = 0;
            }
            else
            {
                a.Gain = (0u < b.LagFrames) ? 1 : 0;
                a.Priority = (int)b.LagFrames;
            }
            a.Tag = (0u < b.DropFrameThreshold) ? 1 : 0;
            a.Token = (int)b.DropFrameThreshold;
            a.Cursor = (int)b.ResizeAllowed;
            a.Marker = (int)b.FrameRate;
            a.Anchor = (int)b.ResizeDownThreshold;
            // EndUsage Value0 maps to 1 and Value1 maps to 0, an inverted mapping.
            if (b.EndUsage == BinaryFlag.Value0)
            {
                a.Timeout = 1;
            }
            else if (b.EndUsage == BinaryFlag.Value1)
            {
                a.Timeout = 0;
            }
            a.Length = (int)b.BitRate;
            a.Slack = (int)b.MinQuantizer;
            a.Bias = (int)b.MaxQuantizer;
            a.Margin = -1;
            a.Delay = (int)b.Undershoot;
            a.Threshold = (int)b.BufferSize;
            a.Weight = (int)b.BufferInitialSize;
            a.Capacity = (int)b.BufferOptimalSize;
            a.Salt = (int)b.Overshoot;
            a.Nonce = (int)b.VbrBias;
            a.Seed = (int)b.VbrMinSection;
            // Level is 1 only when KeyFrameMode is Value1 and the minimum and maximum distances
            // differ.
            a.Level = (b.KeyFrameMode != ZeroAliasFlag.Value1 || b.KeyFrameMinDistance == b.KeyFrameMaxDistance) ? 0 : 1;
            a.Stride = (int)b.KeyFrameMaxDistance;
            a.RetryCount = c.Rounds;
            a.Zeta = (int)c.WordD;
            a.Rank = (int)c.WordA;
            a.Flags = (int)c.WordB;
            a.Port = (int)c.WordC;
            a.Epsilon = (int)c.WordE;
            a.Channel = b.Metadata;
            a.Record = c.Buffer3;
            a.Theta = (int)c.WordF;
            a.Iota = (int)c.WordG;
            a.Kappa = (int)c.WordH;
            return TenKinds.Value0;
        }

        /// <summary>
        /// Passes b.Digest back unchanged. On a nonzero status, Payload becomes the Schedule
        /// buffer, or null when Length is 0.
        /// </summary>
        internal static TenKinds SetDataUrl(AcceptingItem a, Sha1State b)
        {
            TenKinds status = b.Digest;
            if (status != TenKinds.Value0)
            {
                a.Payload = (b.Length != 0) ? b.Schedule : null;
            }
            return status;
        }

        /// <summary>
        /// Accepts only four formats, and display dimensions that equal the configured source size.
        /// Any mismatch sets Payload and returns Value8.
        /// </summary>
        internal static TenKinds ValidateSampleEntry(AcceptingItem a, DashUriSource b)
        {
            switch (b.Format)
            {
                case EighteenCodes.Value258:
                case EighteenCodes.Value260:
                case (EighteenCodes)769:
                case EighteenCodes.Value771:
                    break;
                default:
                    a.Payload = BlockMath.Encode(SessionInformation.DecodeString(763939973, 6, 31, 'í'));
                    return TenKinds.Value8;
            }
            if (b.DisplayWidth != a.Source.Width || b.DisplayHeight != a.Source.Height)
            {
                a.Payload = BlockMath.Encode(AttributeKeyValue.DecodeString(1L, 0, 2006936918, 6L));
                return TenKinds.Value8;
            }
            return TenKinds.Value0;
        }

        internal static TenKinds CheckFrameRate(AcceptingItem a, EncoderSettings b)
        {
            TenKinds status = TenKinds.Value0;
            if (b.Width != a.Source.Width || b.Height != a.Source.Height)
            {
                a.Payload = BlockMath.Encode(AttributeKeyValue.DecodeString(15L, 6, 2006936984, 4L));
                return TenKinds.Value8;
            }
            // The lag may shrink relative to a.Source but never grow.
            if (b.LagFrames > a.Source.LagFrames)
            {
                a.Payload = BlockMath.Encode(UPnpMappingOperation.DecodeString(31, 363468478, 7));
                return TenKinds.Value8;
            }
            // The full range check runs against the item's own Routing context, not a
            // caller-supplied one.
            status = WriteTrackBoxes(a, b, a.Routing);
            return status;
        }

        /// <summary>
        /// Ignores every argument and always reports Value0.
        /// </summary>
        internal static TenKinds SkipBox(AcceptingItem a, int b, byte[] c)
        {
            return TenKinds.Value0;
        }

        /// <summary>
        /// Ignores every argument and always returns Value0.
        /// </summary>
        internal static TenKinds ClearFlags(AcceptingItem a, int b, byte[] c)
        {
            TenKinds status = TenKinds.Value0;
            return status;
        }

        /// <summary>
        /// Takes no action on a and always returns Value0.
        /// </summary>
        internal static TenKinds NoOpHandler(AcceptingItem a)
        {
            return TenKinds.Value0;
        }

        /// <summary>
        /// All three planes share a.Data and differ only by the offset for each plane.
        /// </summary>
        internal static TenKinds SetChunkOffsets(DashUriSource a, DataHandler b)
        {
            TenKinds status = TenKinds.Value0;
            b.LumaPlane = new Point(a.Data, a.PlaneOffsets[(int)BitLayout.Luma]);
            b.ChromaUPlane = new Point(a.Data, a.PlaneOffsets[(int)BitLayout.ChromaU]);
            b.ChromaVPlane = new Point(a.Data, a.PlaneOffsets[(int)BitLayout.ChromaV]);
            b.LumaWidth = (int)a.DisplayWidth;
            b.LumaHeight = (int)a.DisplayHeight;
            // Chroma size is half the luma size rounded up, e.g. a width of 1921 gives 961.
            b.ChromaWidth = (1 + b.LumaWidth) / 2;
            b.ChromaHeight = (1 + b.LumaHeight) / 2;
            b.LumaStride = a.Strides[(int)BitLayout.Luma];
            b.ChromaStride = a.Strides[(int)BitLayout.ChromaU];
            // Border is half the padding in the luma stride, e.g. a stride of 2016 with PlaneWidth
            // 1920 gives 48.
            b.Border = (int)((a.Strides[(int)BitLayout.Luma] - a.PlaneWidth) / 2);
            // Formats Value260 and Value771 select the second chroma layout, and the other two
            // accepted formats select the first.
            b.ChromaLayout = (a.Format == EighteenCodes.Value260 || a.Format == EighteenCodes.Value771) ? BinaryKind.Value1 : BinaryKind.Value0;
            return status;
        }

        internal static void WriteBits(AcceptingItem a, uint b, uint c)
        {
            uint b1 = 2;
            ulong t1 = 0;
            // Operands are widened to ulong before multiplying. For example, b = 33 with a time
            // base of 1/1000 gives t1 = 33000, which is then compared with c.
            t1 = b * 1000000ul * a.Source.TimeBase.Numerator / a.Source.TimeBase.Denominator;
            b1 = (c > t1) ? 1u : 0u;
            // When Version is 0, 1 or 2, the value set here replaces the result of the comparison
            // above.
            switch (a.Version)
            {
                case 0:
                    b1 = 2;
                    break;
                case 1:
                    b1 = 1;
                    break;
                case 2:
                    b1 = 0;
                    break;
            }
            if (a.Source.PassMode == ThreeChoices.Value1)
            {
                b1 = 3;
            }
            else if (a.Source.PassMode == ThreeChoices.Value2)
            {
                // PassMode Value2 turns 2 into 5 and any other value into 4.
                b1 = (b1 == 2) ? 5u : 4u;
            }
            // Process is reached only when the mode actually changes, so repeated calls with the
            // same inputs do nothing.
            if (a.Options.Mode != b1)
            {
                a.Options.Mode = (int)b1;
                Process(ref a.Target, a.Options);
            }
        }

        /// <summary>
        /// Puts the coder back to its starting state, with Low and Count at zero and Range at 64.
        /// </summary>
        internal static void ResetCounters(ChannelGroup a)
        {
            a.Table.Coder.Low = 0u;
            a.Table.Coder.Count = 0;
            a.Table.Coder.Range = 64u;
        }
    }
}
