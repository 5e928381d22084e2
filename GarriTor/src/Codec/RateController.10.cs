/*
 * Applies a new header snapshot to the encoder's rate-control state and its block context, then
 * fills symmetric cost tables. UpdateRateControl takes the snapshot as the encoder's Config, so
 * every later write to Config also changes the caller's snapshot object. It picks the pass count
 * and compressor speed and clamps the speed offset. It then converts bandwidth and buffer figures
 * and seeds the quality and rolling-bandwidth trackers. It works out frame dimensions and re-runs
 * the sample-entry and chunk writers when the 16-aligned size no longer matches the current
 * buffer.
 */
using System;

using GarriTor.MP4Toolkit;

namespace Codec
{
    internal static partial class RateController
    {
        public static void UpdateRateControl(ref Encoder encoder, HeaderSnapshot snapshot)
        {
            var state = encoder;
            // The context is taken from the encoder before the null check, so a null snapshot
            // still needs a valid Common object.
            var context = (BlockContext)state.Common;

            if (snapshot == null)
                return;

            // BitPacker is refreshed only when the version differs, so repeated snapshots with the
            // same version skip it.
            if (context.Version != snapshot.Version)
            {
                context.Version = snapshot.Version;

                BitPacker.Refresh(context);
            }

            // From here snapshot and state.Config are the same object, so a field read through
            // snapshot after it is written sees the new value.
            state.Config = snapshot;

            // Length values 0 to 5 choose the pass count and compressor speed. Any other value
            // leaves both as they were, and the offset unclamped.
            switch (state.Config.Length)
            {
                case 0:
                    state.Pass = 0;
                    state.CompressorSpeed = 2;

                    // Mode 0 allows an offset of -16 to 16, while modes 1 and 4 allow only -5 to
                    // 5.
                    if (state.Config.Offset < -16)
                    {
                        state.Config.Offset = -16;
                    }
                    else if (state.Config.Offset > 16)
                    {
                        state.Config.Offset = 16;
                    }
                    break;

                case 1:
                    state.Pass = 0;
                    state.CompressorSpeed = 1;

                    if (state.Config.Offset < -5)
                    {
                        state.Config.Offset = -5;
                    }
                    else if (state.Config.Offset > 5)
                    {
                        state.Config.Offset = 5;
                    }
                    break;

                case 2:
                    state.Pass = 0;
                    state.CompressorSpeed = 0;
                    break;

                case 3:
                    state.Pass = 1;
                    state.CompressorSpeed = 1;
                    break;

                case 4:
                    state.Pass = 2;
                    state.CompressorSpeed = 1;

                    if (state.Config.Offset < -5)
                    {
                        state.Config.Offset = -5;
                    }
                    else if (state.Config.Offset > 5)
                    {
                        state.Config.Offset = 5;
                    }
                    break;

                case 5:
                    state.Pass = 2;
                    state.CompressorSpeed = 0;
                    break;
            }

            // Every single-pass mode turns on automatic worst quality. This flag is never cleared
            // here.
            if (state.Pass == 0)
            {
                state.AutoWorstQuality = 1;
            }

            // Scale and Gain are replaced in place by their LevelTable2 entries, so each must be a
            // valid table index on entry.
            state.Config.Scale = LevelTable2[snapshot.Scale];
            state.Config.Gain = LevelTable2[snapshot.Gain];

            // Rate is checked before anything overwrites it. Each of Margin, Lead and Trail uses
            // LevelTable2[0] when negative, otherwise the table entry at its own index.
            if (snapshot.Rate >= 0)
            {
                if (snapshot.Scale < 0)
                {
                    state.Config.Rate = LevelTable2[0];
                }
                else
                {
                    // snapshot is state.Config, so Scale already holds its table value from above.
                    state.Config.Rate = snapshot.Scale;
                }

                if (snapshot.Margin < 0)
                {
                    state.Config.Margin = LevelTable2[0];
                }
                else
                {
                    state.Config.Margin = LevelTable2[snapshot.Margin];
                }

                if (snapshot.Lead < 0)
                {
                    state.Config.Lead = LevelTable2[0];
                }
                else
                {
                    state.Config.Lead = LevelTable2[snapshot.Lead];
                }

                if (snapshot.Trail < 0)
                {
                    state.Config.Trail = LevelTable2[0];
                }
                else
                {
                    state.Config.Trail = LevelTable2[snapshot.Trail];
                }
            }

            state.BaselineInterval = state.Config.Ratio != 0 ? state.Config.Ratio : RateLimits.DefaultInterval;
            state.ReferenceFlags = 7;

            context.RefreshGolden = 0;
            context.RefreshLast = 1;
            context.RefreshEntropy = 1;

            // A Cap outside 0 to 3 leaves the previous partition format in place.
            if (state.Config.Cap >= 0 && state.Config.Cap <= 3)
            {
                context.PartitionFormat = (ChromaFormat)state.Config.Cap;
            }

            ClearCoderState(state);

            // Every segment gets the same breakout value, Floor.
            for (int segment = 0; segment < RateLimits.SegmentCount; segment++)
            {
                state.SegmentBreakout[segment] = state.Config.Floor;
            }

            // Only the upper bound is applied here. A negative Rate passes through and later skips
            // the fixed-quality setup.
            if (state.Config.Rate > RateLimits.MaxQuality)
            {
                state.Config.Rate = RateLimits.MaxQuality;
            }

            // These three fixed values are set before scaling, so they are still converted by the
            // Ssrc step below.
            if (state.Config.Reserved == 1)
            {
                state.Config.Width = 60000;
                state.Config.Height = 60000;
                state.Config.Depth = 240000;
            }

            // Ssrc is multiplied in place, so the snapshot now holds the scaled figure; for
            // example 256 becomes 256000.
            state.Config.Ssrc *= 1000;

            state.Config.Width = ScaleValue(state.Config.Width, state.Config.Ssrc, 1000);

            // A zero Height defaults to an eighth of the scaled Ssrc, for example 256000 / 8 =
            // 32000. Depth follows the same rule below.
            if (state.Config.Height == 0)
            {
                state.Config.Height = state.Config.Ssrc / 8;
            }
            else
            {
                state.Config.Height = ScaleValue(state.Config.Height, state.Config.Ssrc, 1000);
            }

            if (state.Config.Depth == 0)
            {
                state.Config.Depth = state.Config.Ssrc / 8;
            }
            else
            {
                state.Config.Depth = ScaleValue(state.Config.Depth, state.Config.Ssrc, 1000);
            }

            // The buffer starts at the scaled Width value and is counted as that far off target.
            state.BufferLevel = state.Config.Width;
            state.BitsOffTarget = state.Config.Width;

            SetFrameRate(ref state, state.Config.Timestamp);

            state.ActiveWorstQuality = state.Config.Scale;

            state.AverageFrameQuality = state.Config.Scale;
            state.LastQuality = state.Config.Scale;

            state.ActiveBestQuality = state.Config.Gain;
            state.BestQuality = state.Config.Gain;

            // Buffered mode depends on the Height after its default has been applied.
            state.BufferedMode = state.Config.Height > 0
                ? RateLimits.BufferedOn : RateLimits.BufferedOff;
            // FrameBandwidth is read only after SetFrameRate has run on the state.
            state.RollingTarget = state.FrameBandwidth;
            state.RollingActual = state.FrameBandwidth;
            state.LongRollingTarget = state.FrameBandwidth;
            state.LongRollingActual = state.FrameBandwidth;
            state.TotalActualBits = 0;
            state.TotalTargetVsActual = 0;

            // Cyclic refresh needs both a nonzero Limit and buffered mode.
            state.CyclicRefreshEnabled = state.Config.Limit != 0 && state.BufferedMode != 0 ? 1 : 0;
            context.Mode = (MacroblockMode)state.ModeSetting;
            context.PictureType =
                context.PictureFlag == 0 ? PictureType.Primary : PictureType.Secondary;

            state.TargetBandwidth = state.Config.Ssrc;

            context.Width = state.Config.Flags;

            context.Height = state.Config.Sequence;
            context.HorizontalScale = state.HorizontalScale;

            context.VerticalScale = state.VerticalScale;

            // This uses the unscaled Flags and Sequence sizes. Division comes before the multiply:
            // 640 and 480 give 4480 / 15 = 298, so the limit is 298000.
            state.FrameSizeLimit = (4 * (context.Width + context.Height)) / 15 * 1000;

            if (state.Config.PayloadType > 7)
            {
                state.Config.PayloadType = 7;
            }

            context.Sharpness = state.Config.PayloadType;

            // With a ratio of numerator 3 and denominator 5, a width of 641 becomes (4 + 1923) / 5
            // = 385, which rounds the scaled size up.
            if (context.HorizontalScale != 0 || context.VerticalScale != 0)
            {
                int horizontalNumerator = 0, horizontalDenominator = 0, verticalNumerator = 0, verticalDenominator = 0;

                ResolveRatio(context.HorizontalScale, ref horizontalNumerator, ref horizontalDenominator);
                ResolveRatio(context.VerticalScale, ref verticalNumerator, ref verticalDenominator);

                context.Width = (horizontalDenominator - 1 + state.Config.Flags * horizontalNumerator) / horizontalDenominator;
                context.Height = (verticalDenominator - 1 + state.Config.Sequence * verticalNumerator) / verticalDenominator;
            }

            // Adding 15 and masking rounds up to a multiple of 16, so 385 becomes 400. A zero
            // aligned width means the current buffer has no size yet.
            if ((context.Width + 15 & 0xfffffff0) !=
                context.Buffers[context.BufferIndex].AlignedWidth
                || (context.Height + 15 & 0xfffffff0) !=
                context.Buffers[context.BufferIndex].AlignedHeight
                || context.Buffers[context.BufferIndex].AlignedWidth == 0)
            {
                WriteSampleEntries(ref state);
                WriteChunkData(ref state);
            }

            // The cap applies after the buffer step: a 256000 target limits frame size to 64000.
            if (state.FrameSizeLimit > state.TargetBandwidth >> 2)
            {
                state.FrameSizeLimit = state.TargetBandwidth >> 2;
            }

            if (state.Config.Rate >= 0)
            {
                state.FixedQuality[0] = state.Config.Rate;
                state.FixedQuality[1] = state.Config.Rate;
            }

            // Speed takes the offset after the clamp for the chosen mode.
            state.Speed = state.Config.Offset;

            // A zero Csrc also clears Extension, and anything above ShortBound09 is clamped to it.
            if (state.Config.Csrc == 0)
            {
                state.Config.Extension = 0;
            }
            else if (state.Config.Csrc > NumericBounds.ShortBound09)
            {
                state.Config.Csrc = NumericBounds.ShortBound09;
            }

            state.SourceIndex = -1;
            state.SourceFlag = 0;
            state.SourceCount = 0;
        }

        /// <summary>
        /// Both tables are written at indices 1 through 2047 around center 1024, so each needs at
        /// least 2048 entries. Index 0 is never set.
        /// </summary>
        internal static void FillCostTables(int[][] tables)
        {
            int offset = 1, center = 1024;

            // The center cell gets a fixed cost of 300 rather than the formula value.
            tables[0][center] = 300;
            tables[1][center] = 300;

            do
            {
                // If Evaluate returned 0, the cost would be 256 * (2 * 0.6) = 307.2, which the int
                // cast truncates to 307.
                var cost = 256.0 * (2.0 * (TrackFragmentRandomAccessEntry.Evaluate(2 * offset, 559, 557) / (float)ElapsedSeconds + 0.6));

                tables[0][center + offset] = (int)cost;
                tables[1][center + offset] = (int)cost;

                // Each cost is mirrored to both sides of the center, and both tables receive the
                // same values.
                tables[0][center - offset] = (int)cost;
                tables[1][center - offset] = (int)cost;

            } while ((++offset) <= 1023);
        }
    }
}
