namespace Codec
{
    using System;

    internal static partial class ResidueDecoder
    {
        /// <summary>
        /// Chooses a loop-filter level by trial: each candidate level is applied to a saved copy of
        /// the frame, the squared error is measured against decoder.Target.Buffer, and the frame is
        /// restored before the next trial. The winner is stored in header.FilterLevel.
        /// </summary>
        public static void DecodeResidue(SliceState slice, LzmaDecoder decoder)
        {
            BlockHeader header = (BlockHeader)decoder.Common;
            int bestError = 0;
            int error = 0;
            int high = 0;
            int level = header.FilterLevel;
            int low = 0;
            int direction = 0;
            int bias = 0;
            // Saves the unfiltered frame from decoder.Source so that each trial pass below can be
            // undone with RestoreFrame.
            SliceState.SaveFrame.Invoke(header.Frame, decoder.Source);
            // Frame type 0 always uses sharpness 0, and any other type takes it from the options.
            // The value is set before any filter pass runs.
            if ((int)header.FrameType != 0)
            {
                header.Sharpness = decoder.Options.Sharpness;
            }
            else
            {
                header.Sharpness = 0;
            }
            // Bounds for the search, both taken from BaseQIndex. The starting level is clamped
            // into this range; for example, a stored level of 70 with a maximum of 63 starts at
            // 63.
            int minLevel = ComputeMotionRange(ref decoder, header.BaseQIndex);
            int maxLevel = GetTransformSize(ref decoder, header.BaseQIndex);
            level = header.FilterLevel;
            if (level < minLevel)
            {
                level = minLevel;
            }
            else if (level > maxLevel)
            {
                level = maxLevel;
            }
            // Initial search step: 4 below level 16, otherwise a quarter of the level. For
            // example, level 40 gives a step of 10.
            int step = level < 16 ? 4 : level / 4;
            CopyChromaCoefficients(ref decoder, level);
            BandTables.FilterFrame(header, decoder.Encoder.Context, level, 0);
            // Records the frame type, filter type and sharpness used by the pass that just ran.
            // Every trial pass below repeats this.
            header.LastFrameType = header.FrameType;
            header.LastFilterType = header.FilterType;
            header.LastSharpness = header.Sharpness;
            // Error of the starting level. It is the baseline that each neighbour must beat.
            bestError = ComputeSquaredError(slice, header.Frame, decoder.Target.Buffer);
            int best = level;
            SliceState.RestoreFrame.Invoke(decoder.Source, header.Frame);
            // Each round probes level-step and/or level+step. If neither wins, the step halves and
            // both sides are probed again. The loop ends when integer halving brings the step to
            // 0.
            while (step > 0)
            {
                // Bias scales with the current best error and the step. Subtraction binds before
                // the shift, so the shift count is 15 - level/8. For example, level 32, bestError
                // 40960 and step 8 give (40960 >> 11) * 8 = 160.
                bias = (bestError >> 15 - level / 8) * step;
                // With an intra rating below 20, the bias is reduced in proportion. A rating of 10
                // halves 160 to 80. The product is computed in long to avoid overflow.
                if (decoder.IntraRating < 20u)
                {
                    bias = (int)(bias * (long)decoder.IntraRating / 20L);
                }
                // Neighbours are clamped to the search bounds. When a neighbour equals the current
                // level, that side is skipped.
                high = level + step > maxLevel ? maxLevel : level + step;
                low = level - step < minLevel ? minLevel : level - step;
                // The lower level only needs error < bestError + bias to win, so a slightly worse
                // result is still accepted. bestError is lowered only on a real improvement. This
                // makes the search favour lower levels.
                if (direction <= 0 && low != level)
                {
                    CopyChromaCoefficients(ref decoder, low);
                    BandTables.FilterFrame(header, decoder.Encoder.Context, low, 0);
                    header.LastFrameType = header.FrameType;
                    header.LastFilterType = header.FilterType;
                    header.LastSharpness = header.Sharpness;
                    error = ComputeSquaredError(slice, header.Frame, decoder.Target.Buffer);
                    SliceState.RestoreFrame.Invoke(decoder.Source, header.Frame);
                    if (error - bias < bestError)
                    {
                        if (error < bestError)
                        {
                            bestError = error;
                        }
                        best = low;
                    }
                }
                // The higher level must beat bestError by more than the bias, the reverse of the
                // low side. It is only probed if the search is not already moving downward.
                if (direction >= 0 && high != level)
                {
                    CopyChromaCoefficients(ref decoder, high);
                    BandTables.FilterFrame(header, decoder.Encoder.Context, high, 0);
                    header.LastFrameType = header.FrameType;
                    header.LastFilterType = header.FilterType;
                    header.LastSharpness = header.Sharpness;
                    error = ComputeSquaredError(slice, header.Frame, decoder.Target.Buffer);
                    SliceState.RestoreFrame.Invoke(decoder.Source, header.Frame);
                    if (error < bestError - bias)
                    {
                        bestError = error;
                        best = high;
                    }
                }
                // No move this round, so narrow the step and allow both directions again. After a
                // move the step is kept, and only the same direction is explored next.
                if (best == level)
                {
                    step /= 2;
                    direction = 0;
                }
                else
                {
                    direction = best < level ? -1 : 1;
                    level = best;
                }
            }
            // Stores the result and the quantizer and bit total it was chosen for, and clears the
            // recode counter.
            header.FilterLevel = best;
            decoder.LastFilterLevel = best;
            decoder.LastFilterQIndex = header.BaseQIndex;
            decoder.LastTotalBits = decoder.TotalBits;
            decoder.RecodeCount = 0;
        }

        public static double ComputeWindow(double start, double end, double position)
        {
            double value = 0.0;
            double result = value;
            return result;
        }

        public static double Interpolate(SliceState first, SliceState second, ref double x, ref double y, ref double width, ref double height)
        {
            double result = 0.0;
            return result;
        }

        public static void ResetChannel(BlockInfo block, ChannelBuffer buffer)
        {
        }

        public static void NotifyChannels(FrameContext context)
        {
            // In Intra or Split mode, blocks 0 to 23 are quantized. In every other mode, block 24
            // is also included.
            int extra;
            if (context.Descriptor.ModeInfo[context.Descriptor.ModeIndex].Info.Mode == BandIndex.Intra)
            {
                extra = 0;
            }
            else if (context.Descriptor.ModeInfo[context.Descriptor.ModeIndex].Info.Mode == BandIndex.Split)
            {
                extra = 0;
            }
            else
            {
                extra = 1;
            }
            for (int index = 0; index < 24 + extra; index++)
            {
                context.QuantizeBlock.Invoke(context.Blocks[index], context.Descriptor.Blocks[index]);
            }
        }

        public static void NotifyBlocks(FrameContext context)
        {
            // Quantizes only blocks 16 to 23.
            for (int index = 16; index < 24; index++)
            {
                context.QuantizeBlock.Invoke(context.Blocks[index], context.Descriptor.Blocks[index]);
            }
        }

        public static void NotifyStreams(FrameContext context)
        {
            int extra;
            if (context.Descriptor.ModeInfo[context.Descriptor.ModeIndex].Info.Mode == BandIndex.Intra)
            {
                extra = 0;
            }
            else if (context.Descriptor.ModeInfo[context.Descriptor.ModeIndex].Info.Mode == BandIndex.Split)
            {
                extra = 0;
            }
            else
            {
                extra = 1;
            }
            // Always quantizes blocks 0 to 15. Block 24 is added under the same mode rule as
            // NotifyChannels.
            for (int index = 0; index < 16; index++)
            {
                context.QuantizeBlock.Invoke(context.Blocks[index], context.Descriptor.Blocks[index]);
            }
            if (extra != 0)
            {
                context.QuantizeBlock.Invoke(context.Blocks[24], context.Descriptor.Blocks[24]);
            }
        }

        /// <summary>
        /// Quantizes one 16-coefficient block in zigzag order. It writes quantized and dequantized
        /// values into the buffer and sets EndOfBlock to one past the last nonzero zigzag position,
        /// or 0 when every level is zero.
        /// </summary>
        public static void ApplyChannelMatrix(BlockInfo block, ChannelBuffer buffer)
        {
            short[] coefficients = (short[])(object)block.Coefficients;
            short[] round = (short[])(object)block.Round;
            short[] quant = (short[])(object)block.Quant;
            short[] quantized = (short[])(object)buffer.Quantized;
            short[] dequantized = (short[])(object)buffer.Dequantized;
            short[] dequant = (short[])(object)buffer.Dequant;
            // Coefficients and both output arrays are addressed through their own offsets. round
            // and quant are indexed directly by coefficient position.
            int coefficientOffset = block.CoefficientOffset;
            int quantizedOffset = buffer.QuantizedOffset;
            int dequantizedOffset = buffer.DequantizedOffset;
            int dequantOffset = buffer.DequantOffset;
            int last = -1;
            for (int i = 0; i < 16; i++)
            {
                int index = BandTables.ZigZag[i];
                int value = coefficients[coefficientOffset + index];
                // sign is -1 for negative values and 0 otherwise, so (value ^ sign) - sign is the
                // absolute value. For example, -37 gives a magnitude of 37.
                int sign = value >> 31;
                int magnitude = (value ^ sign) - sign;
                int quantizedLevel = (magnitude + round[index]) * quant[index] >> 16;
                magnitude = (quantizedLevel ^ sign) - sign;
                quantized[quantizedOffset + index] = (short)magnitude;
                // The dequantized value is the signed level times the dequant factor. For example,
                // -21 * 2 = -42.
                dequantized[dequantizedOffset + index] = (short)(magnitude * dequant[dequantOffset + index]);
                if (quantizedLevel != 0)
                {
                    last = i;
                }
            }
            buffer.EndOfBlock = last + 1;
        }

        public static void FlushPending(BlockInfo block, ChannelBuffer buffer)
        {
        }

        public static void CopyStateOut(ref LzmaDecoder decoder)
        {
            // Writes the rate-control counters, filter level and probability and count tables into
            // the BitstreamState held in SavedContext. CopyStateIn reads the same fields back. The
            // cast throws if SavedContext holds another type.
            BitstreamState state = (BitstreamState)decoder.SavedContext;
            state.Position = decoder.FrameCounter;
            state.Index = decoder.Common.FilterLevel;
            state.Count = decoder.FramesUntilUpdate;
            state.Length = decoder.Common.FrameCount;
            ItemRecord.CopyAll(decoder.Common.Probabilities.MotionContexts, state.Subbands);
            GarriTor.MP4Toolkit.MovieExtendsHeaderBox.CopyArray<Array, Array>(decoder.Encoder.MotionCosts, state.Tables, 0, 'Y', 70);
            GarriTor.MP4Toolkit.MovieExtendsHeaderBox.CopyArray<Array, Array>(decoder.Common.ModeCounts, state.Mask, 0, 'ϫ', 1012);
            GarriTor.MP4Toolkit.MovieExtendsHeaderBox.CopyArray<Array, Array>(decoder.Common.Probabilities.ModeProbabilities, state.Prefix, 0, 'ʮ', 689);
            GarriTor.MP4Toolkit.MovieExtendsHeaderBox.CopyArray<Array, Array>(decoder.Common.ChromaModeCounts, state.Pattern, 0, '͆', 857);
            GarriTor.MP4Toolkit.MovieExtendsHeaderBox.CopyArray<Array, Array>(decoder.Common.Probabilities.ChromaModeProbabilities, state.Suffix, 0, 'ȃ', 540);
            // ModeTotals and ChromaModeTotals are copied starting at index 0. The destination
            // arrays must be at least as long as the sources.
            decoder.ModeTotals.CopyTo((Array)state.Weights, 0);
            decoder.ChromaModeTotals.CopyTo((Array)state.Deltas, 0);
            state.Offset = decoder.IntraPercent;
        }

        public static void CopyStateIn(ref LzmaDecoder decoder)
        {
            // Reverses CopyStateOut, loading each saved field back into the decoder and its Common
            // block.
            BitstreamState state = (BitstreamState)decoder.SavedContext;
            decoder.FrameCounter = state.Position;
            decoder.Common.FilterLevel = state.Index;
            decoder.FramesUntilUpdate = state.Count;
            decoder.Common.FrameCount = state.Length;
            ItemRecord.CopyAll(state.Subbands, decoder.Common.Probabilities.MotionContexts);
            JaggedArrayHelper.CopyIntJaggedRows(state.Tables, decoder.Encoder.MotionCosts, 2, 2048);
            GarriTor.Dash.Representation.CopyElements<Array, Array>(decoder.Common.ModeCounts, state.Mask, state.Mask.Length, 382, 'Ŏ');
            GarriTor.Dash.Representation.CopyElements<Array, Array>(decoder.Common.Probabilities.ModeProbabilities, state.Prefix, state.Prefix.Length, 977, 'ϡ');
            GarriTor.Dash.Representation.CopyElements<Array, Array>(decoder.Common.ChromaModeCounts, state.Pattern, state.Pattern.Length, 76, '|');
            GarriTor.Dash.Representation.CopyElements<Array, Array>(decoder.Common.Probabilities.ChromaModeProbabilities, state.Suffix, state.Suffix.Length, 517, 'ȵ');
            GarriTor.Dash.Representation.CopyElements<Array, Array>(decoder.ModeTotals, state.Weights, state.Weights.Length, 851, 'ͣ');
            // Copies as many elements as state.Deltas holds. decoder.ChromaModeTotals must have at
            // least that many.
            Array.Copy((Array)state.Deltas, (Array)decoder.ChromaModeTotals, state.Deltas.Length);
            decoder.IntraPercent = state.Offset;
        }

        public static void PrepareBlockOffsets(ref LzmaDecoder decoder)
        {
            // Resets mode and coefficient probabilities to defaults before the motion tables are
            // rebuilt.
            BandTables.InitializeModeProbabilities(decoder.Common);
            BandTables.InitializeCoefficientProbabilities(decoder.Common.CoefficientProbabilities);
            // Default motion contexts are copied in first, because the next call reads them.
            ItemRecord.CopyAll(BandTables.DefaultMotionContexts, decoder.Common.Probabilities.MotionContexts);
            // Both entries are set to 1 and passed to DecodeResidueBlock along with the cost rows
            // and offsets.
            int[] flags = new int[2];
            flags[0] = 1;
            flags[1] = 1;
            DecodeResidueBlock(decoder.Encoder.CostRows, decoder.Encoder.CostOffsets, decoder.Common.Probabilities.MotionContexts, flags);
            BandTables.ResetContexts(decoder.Common.Probabilities.PreviousContexts, 2);
            // The starting filter level is three eighths of the base quantizer index, using
            // integer division. For example, 60 gives 180 / 8 = 22.
            decoder.Common.FilterLevel = decoder.Common.BaseQIndex * 3 / 8;
            // With no layers, the baseline interval is used. Otherwise the current interval sets
            // how many frames pass until the next update.
            if (decoder.LayerCount == 0)
            {
                decoder.FramesUntilUpdate = decoder.BaselineInterval;
            }
            else
            {
                decoder.FramesUntilUpdate = decoder.CurrentInterval;
            }
            decoder.Common.RefreshFlags = CodecLimits.DefaultRefresh;
        }

        public static void Finish(ref LzmaDecoder decoder)
        {
        }
    }
}
