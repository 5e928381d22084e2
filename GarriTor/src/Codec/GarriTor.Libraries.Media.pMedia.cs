using System;

namespace Codec
{
    internal static partial class ResidueDecoder
    {
        public static int AdjustBlockStride(FrameContext frame, BlockInfo block, ChannelBuffer channel, BlockState state, BlockState other, int index, SocketSender sender, int[][] tables, int[] costs)
        {
            // Both coordinates are multiplied by 8, and the method always returns 0.
            state.Y = state.Y << 3;
            state.X = state.X << 3;
            return 0;
        }

        internal static int PredictBlock(FrameContext frame, SocketSender sender, ref uint cost)
        {
            BlockInfo block = (BlockInfo)frame.Blocks[0];
            ChannelBuffer reference = (ChannelBuffer)frame.Slice.References[0];

            BitWriter target = new BitWriter(block.Data, block.Offset);
            int targetStride = block.Stride;

            BitWriter source = new BitWriter(reference.Plane);
            source.Advance(reference.Origin.Position + reference.Offset);

            int sourceStride = reference.Stride;
            // Motion vectors are in eighth-pel units. The low three bits are the fraction and the
            // arithmetic shift gives the whole-pel part. -5 becomes -1 whole pel plus 3/8.
            int fractionX = reference.Macroblock.Motion.Vector.X & 7;
            int fractionY = reference.Macroblock.Motion.Vector.Y & 7;
            source = source + ((reference.Macroblock.Motion.Vector.Y >> 3) * reference.Stride + (reference.Macroblock.Motion.Vector.X >> 3));

            // With no fractional part the block is a plain copy, and no interpolation is needed.
            if ((fractionX | fractionY) == 0)
            {
                return (int)sender.CopyCost(target, targetStride, source, sourceStride, ref cost);
            }
            return (int)sender.InterpolateCost(source, sourceStride, fractionX, fractionY, target, targetStride, ref cost);
        }

        public static uint SumSquaredError16(BitWriter first, int firstStride, BitWriter second, int secondStride, int limit)
        {
            uint sum = 0u;
            int total = 0;
            for (int row = 0; row < 16; row++)
            {
                for (int column = 0; column < 16; column++)
                {
                    int difference = first.At(column) - second.At(column);
                    total += difference;
                    sum += (uint)(difference * difference);
                }
                first += firstStride;
                second += secondStride;
            }
            // Subtracting the squared sum over the 256 pixels removes any uniform offset between
            // the blocks. If every pixel differs by 2, sum is 1024 and total is 512, so 512 * 512
            // / 256 = 1024 and the result is 0.
            sum -= (uint)((total * total) / 256);
            return sum;
        }

        public static uint SumSquaredError4(BitWriter first, int firstStride, BitWriter second, int secondStride, int limit)
        {
            int sum = 0;
            for (int row = 0; row < 4; row++)
            {
                for (int column = 0; column < 4; column++)
                {
                    int difference = first.At(column) - second.At(column);
                    sum += difference * difference;
                }
                first += firstStride;
                second += secondStride;
            }
            return (uint)sum;
        }

        internal static int InvokeCostFunction(BlockInfo block, ChannelBuffer channel, TimeOffsetHelper metrics)
        {
            BitWriter target = new BitWriter(block.Data, block.Offset);
            // The prediction buffer holds rows 16 bytes apart.
            BitWriter prediction = new BitWriter(channel.Prediction, channel.PredictionOffset);
            return (int)metrics.CompareLimited(target, block.Stride, prediction, 16, int.MaxValue);
        }

        internal static int SearchBestMatch(MediaContext context, FrameContext frame, BlockInfo block, ChannelBuffer channel, ref Band bestMode, Band above, Band left, sbyte[] firstValues, int firstOffset, sbyte[] secondValues, int secondOffset, ref int bestRate, ref int bestDistortion)
        {
            int bestCost = IntegerBounds.IntMax;
            uint[] costs;
            // Only slice type 0 selects costs by the modes of the above and left neighbours.
            if (frame.Slice.Type != 0)
            {
                costs = (uint[])frame.DefaultModeCosts;
            }
            else
            {
                costs = (uint[])frame.ModeCosts[(int)above][(int)left];
            }

            for (Band mode = Band.Vertical; mode <= Band.Plane; mode++)
            {
                int rate = (int)costs[(int)mode];
                BandTables.BuildPrediction(channel, (int)mode, channel.Prediction, channel.PredictionOffset);
                int distortion = InvokeCostFunction(block, channel, context.Body);
                // Rate is scaled by lambda in 1/256 units, rounded to nearest. Rate 300 and lambda
                // 100 give (128 + 30000) >> 8 = 117, before weighted distortion is added.
                int cost = ((128 + rate * frame.Lambda) >> 8) + frame.DistortionWeight * distortion;
                // Strict comparison keeps the earlier mode on a tie, so the enum order from
                // Vertical to Plane decides ties.
                if (cost < bestCost)
                {
                    bestRate = rate;
                    bestDistortion = distortion;
                    bestCost = cost;
                    bestMode = mode;
                }
            }

            channel.Macroblock.Mode = bestMode;
            SendBlock(context, frame, block, channel, (int)channel.Macroblock.Mode);
            return bestCost;
        }

        public static void CopyBlockRows(SliceState source, SliceState target, int shift)
        {
            int height = source.Height;
            int stride = source.Stride;
            int rows = height >> (shift + 4);
            if (rows < 1)
            {
                rows = 1;
            }
            rows <<= 4;
            // The copy starts 8 rows above the band that ComputeBlockCost measures and covers 16
            // extra rows. With height 480 and shift 3, the band is rows 240 to 287 and rows 232 to
            // 295 are copied.
            int offset = stride * ((height >> 5) * 16 - 8);

            byte[] sourceData = (byte[])source.Origin.Buffer;
            int sourceOffset = source.Origin.Position + offset;
            byte[] targetData = (byte[])target.Origin.Buffer;
            int targetOffset = target.Origin.Position + offset;

            ByteParser.CopyBytes<Array, Array>(sourceData, sourceOffset, targetData, targetOffset, stride * (rows + 16), 502, 438);
        }

        internal static int ComputeBlockCost(SliceState current, SliceState reference, int shift, TimeOffsetHelper metrics)
        {
            int total = 0;
            BitWriter currentRow = new BitWriter(current.Origin);
            BitWriter referenceRow = new BitWriter(reference.Origin);

            // At least one 16-row strip is measured. With shift 3, the band is about one eighth of
            // the height.
            int rows = current.Height >> (shift + 4);
            if (rows < 1)
            {
                rows = 1;
            }
            rows <<= 4;

            // Both offsets use the reference height, placing the measured band at the same row
            // near mid-height in both planes.
            int currentOffset = current.Stride * (reference.Height >> 5) * 16;
            int referenceOffset = reference.Stride * (reference.Height >> 5) * 16;
            currentRow = currentRow + currentOffset;
            referenceRow = referenceRow + referenceOffset;

            for (int row = 0; row < rows; row += 16)
            {
                for (int column = 0; column < current.Width; column += 16)
                {
                    uint blockCost = 0u;
                    total += (int)metrics.Compare(new BitWriter(currentRow, column), current.Stride, new BitWriter(referenceRow, column), reference.Stride, ref blockCost);
                }
                currentRow = currentRow + 16 * current.Stride;
                referenceRow = referenceRow + 16 * reference.Stride;
            }
            return total;
        }

        internal static int ComputeMotionRange(ref LzmaDecoder state, int size)
        {
            int range = 0;
            if (state.Mode != 0 && state.Header.UseReference != 0 && state.Header.Refine == 0)
            {
                return range;
            }

            // The result serves as the lowest quantizer level tried. A size of 40 gives 40 / 8 =
            // 5.
            if (size <= 6)
            {
                range = 0;
            }
            else if (size <= 16)
            {
                range = 1;
            }
            else
            {
                range = size / 8;
            }
            return range;
        }

        internal static int GetTransformSize(ref LzmaDecoder state, int size)
        {
            int limit = CodecLimits.MaxQuantizer;
            // Above a bitrate of 8 the highest level is cut to three quarters of MaxQuantizer.
            if (state.Bitrate > 8u)
            {
                limit = (CodecLimits.MaxQuantizer * 3) / 4;
            }
            return limit;
        }

        public static void RefineSubpelSearch(SliceState slice, LzmaDecoder state)
        {
            BlockHeader header = state.Header;
            int bestCost = 0;
            int cost = 0;
            int minLevel = 0;
            int maxLevel = (CodecLimits.MaxQuantizer * 3) / 4;
            int level = 0;
            int bestLevel;

            bestLevel = header.Quantizer;
            // This snapshot is taken before any trial. After each trial DefaultTable is called
            // with the arguments swapped, so every level is measured from the same data.
            DefaultTable(header.Data, state.SavedData, 3);

            if (header.FilterType != 0)
            {
                header.FilterLevel = state.Settings.FilterLevel;
            }
            else
            {
                header.FilterLevel = 0;
            }

            minLevel = ComputeMotionRange(ref state, header.BlockSize);
            maxLevel = GetTransformSize(ref state, header.BlockSize);

            // The starting quantizer is brought into [minLevel, maxLevel] before it is used as the
            // baseline.
            if (header.Quantizer < minLevel)
            {
                header.Quantizer = minLevel;
            }
            else if (header.Quantizer > maxLevel)
            {
                header.Quantizer = maxLevel;
            }

            level = header.Quantizer;
            bestLevel = level;
            BandTables.ApplyQuantizer(header, state.Frame.Slice, level, 0, 3);
            // Copying the active filter fields before each measurement makes the cost reflect the
            // header's current filter settings.
            header.ActiveFilterType = header.FilterType;
            header.ActiveSharpness = header.Sharpness;
            header.ActiveFilterLevel = header.FilterLevel;
            bestCost = ComputeBlockCost(slice, header.Data, 3, state.Context.Body);
            DefaultTable(state.SavedData, header.Data, 3);
            // The step is 2 above level 10 and 1 at or below it, so from 14 the trials run 12, 10,
            // 9, 8.
            level -= 1 + (level > 10 ? 1 : 0);

            while (level >= minLevel)
            {
                BandTables.ApplyQuantizer(header, state.Frame.Slice, level, 0, 3);
                header.ActiveFilterType = header.FilterType;
                header.ActiveSharpness = header.Sharpness;
                header.ActiveFilterLevel = header.FilterLevel;
                cost = ComputeBlockCost(slice, header.Data, 3, state.Context.Body);
                DefaultTable(state.SavedData, header.Data, 3);
                // The search stops at the first level that does not improve, assuming cost falls
                // steadily towards the best level.
                if (cost >= bestCost)
                {
                    break;
                }
                bestCost = cost;
                bestLevel = level;
                level -= 1 + (level > 10 ? 1 : 0);
            }

            level = header.Quantizer + (1 + (level > 10 ? 1 : 0));
            // Higher levels are tried only when no lower level improved on the starting one.
            if (bestLevel == header.Quantizer)
            {
                // Shaving 1/1024 off the accepted cost makes each higher level win only by a
                // margin. A cost of 10240 must drop below 10230.
                bestCost -= bestCost >> 10;
                while (level < maxLevel)
                {
                    BandTables.ApplyQuantizer(header, state.Frame.Slice, level, 0, 3);
                    header.ActiveFilterType = header.FilterType;
                    header.ActiveSharpness = header.Sharpness;
                    header.ActiveFilterLevel = header.FilterLevel;
                    cost = ComputeBlockCost(slice, header.Data, 3, state.Context.Body);
                    DefaultTable(state.SavedData, header.Data, 3);
                    if (cost >= bestCost)
                    {
                        break;
                    }
                    bestCost = cost - (cost >> 10);
                    bestLevel = level;
                    level += 1 + (level > 10 ? 1 : 0);
                }
            }

            // The chosen level is clamped once more, so the result always lies within the computed
            // range.
            header.Quantizer = bestLevel;
            if (header.Quantizer < minLevel)
            {
                header.Quantizer = minLevel;
            }
            else if (header.Quantizer > maxLevel)
            {
                header.Quantizer = maxLevel;
            }
        }

        public static void CopyChromaCoefficients(ref LzmaDecoder state, int index)
        {
            BlockState2 slice = (BlockState2)state.Frame.Slice;
            // The sbyte casts keep only the low eight bits of each weight.
            slice.ChromaWeights[1][0] = (sbyte)state.ChromaWeights[1][0];
            slice.ChromaWeights[1][1] = (sbyte)state.ChromaWeights[1][1];
            slice.ChromaWeights[1][2] = (sbyte)state.ChromaWeights[1][2];
            slice.ChromaWeights[1][3] = (sbyte)state.ChromaWeights[1][3];
        }
    }
}
