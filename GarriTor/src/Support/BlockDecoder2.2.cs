/*
 * Encodes one frame's macroblocks row by row, then turns the statistics gathered along the way
 * into probabilities for later coding. ProcessTrack picks the subpixel predictors, clears the
 * per-frame counters and sets up the quantizer, buffers and mode-info cursor. It then runs
 * EncodeRow once per macroblock row when MultiThreaded is 0, and afterwards derives segment-tree
 * and reference-frame probabilities from the counts. The remaining methods work on a single
 * macroblock: EmitTrackPackets handles 16x16 luma, EmitTrackChunk handles chroma, and
 * ProcessChunkEntries runs EmitSampleData over the 16 sub-blocks in index order.
 */
using System;
using GarriTor.MP4Toolkit;

namespace Support
{
    internal static partial class BlockDecoder2
    {
        public static void ProcessTrack(DecoderState state)
        {
            FrameInfo frame = (FrameInfo)state.Bitstream;
            DecoderState3 common = state.Common;
            ChannelState block = frame.Macroblock;
            Segment[] tokens = state.Tiles as Segment[];
            int tokenIndex = state.TokenStart;
            int[] segmentCounts = new int[(int)BitLayout.SegmentCount];
            int totalRate;

            // An Envelope of 0 selects the sharp family and any other value selects the smooth
            // one; all four block sizes switch together.
            if ((int)common.Envelope == 0)
            {
                block.SubpixelPredict4x4 = common.BitReader.Predictors.Sharp4x4;
                block.SubpixelPredict8x4 = common.BitReader.Predictors.Sharp8x4;
                block.SubpixelPredict8x8 = common.BitReader.Predictors.Sharp8x8;
                block.SubpixelPredict16x16 = common.BitReader.Predictors.Sharp16x16;
            }
            else
            {
                block.SubpixelPredict4x4 = common.BitReader.Predictors.Smooth4x4;
                block.SubpixelPredict8x4 = common.BitReader.Predictors.Smooth8x4;
                block.SubpixelPredict8x8 = common.BitReader.Predictors.Smooth8x8;
                block.SubpixelPredict16x16 = common.BitReader.Predictors.Smooth16x16;
            }

            // ActiveFlags is read from offset 0, and motion vectors get a range of 32.
            frame.ActiveFlags = state.ActiveFlags;
            frame.ActiveFlagsOffset = 0;
            frame.VectorRange = 32;

            state.AltQCount = 0;
            state.ZeroMotionCount = 0;
            // segmentCounts holds one count per segment; EncodeRow fills it, and the tree
            // probabilities below read entries 0 to 3.
            TrackAggregate.Clear<Array>(segmentCounts, 0, segmentCounts.Length, '˰', 705);

            state.PredictionError = 0L;
            state.IntraError = 0L;
            state.SkipTrueCount = 0;
            state.SkipFalseCount = 0;
            totalRate = 0;

            frame.PartitionInfo = frame.PartitionInfoStart;
            frame.Cursor = frame.CursorStart;
            block.ModeInfo = common.Bands;
            block.ModeInfoIndex = common.BandCount;
            block.ModeInfoStride = common.Threshold;
            block.FrameType = common.Index;
            block.FramesSinceGolden = common.LowWord;
            block.FramesTillAltRef = common.HighWord;

            TrackAggregate.Clear<Array>(state.MotionVectorCounts[0], 0, state.MotionVectorCounts[0].Length, 'A', 112);
            TrackAggregate.Clear<Array>(state.MotionVectorCounts[1], 0, state.MotionVectorCounts[1].Length, 'ǽ', 460);
            // Coefficient counts are reallocated on every call, sized block types by bands by
            // contexts by tokens, so no counts carry over from the previous frame.
            state.CoefficientCounts = JaggedArrays.CreateUintJagged4((int)BitLayout.BlockTypes, (int)BitLayout.CoefficientBands, (int)BitLayout.CoefficientContexts, (int)BitLayout.TokenCount);

            // An Index of 0, the value also copied into FrameType above, resets the mode
            // probabilities; the same test later forces PercentIntra to 100.
            if ((int)common.Index == 0)
            {
                BlockMath.InitModeProbs(common);
            }

            InitFrameQuantizer(ref state);
            // At CompressorSpeed 2, a negative CpuUsed sets Speed to its magnitude (for example -4
            // gives 4); zero or positive values let UpdateRateWindow choose instead.
            if (state.CompressorSpeed == 2)
            {
                if (state.Config.CpuUsed < 0)
                {
                    state.Speed = -state.Config.CpuUsed;
                }
                else
                {
                    UpdateRateWindow(ref state);
                }
            }

            // The quantizer is adjusted using the DC quantizer derived from Decay and Resonance,
            // and level limits then follow from Decay alone.
            AdjustQuantizer(ref state, BlockMath.DcQuant(common.Decay, common.Resonance));
            SetLevelLimits(ref state, common.Decay);

            frame.Source = DataHandler.Clone(state.Source);
            // The reference comes from Channels[Offset] and the reconstruction target from
            // Channels[BlockSize]; SetupIntraRecon prepares that same target channel.
            block.Previous = DataHandler.Clone(common.Channels[common.Offset]);
            block.Destination = DataHandler.Clone(common.Channels[common.BlockSize]);

            BlockMath.SetupIntraRecon(common.Channels[common.BlockSize]);
            BuildBlockOffsets(frame);
            BlockMath.SetupBlockPointers(frame.Macroblock);
            BuildEntryTable(frame);
            frame.RdDivisor = state.RdDivisor;
            frame.RdMultiplier = state.RdMultiplier;

            // Both the luma and chroma modes of the starting mode-info entry begin at Value0.
            block.ModeInfo[block.ModeInfoIndex].Info.Mode = ElevenModes.Value0;
            block.ModeInfo[block.ModeInfoIndex].Info.UvMode = ElevenModes.Value0;
            // Left contexts point at Pairs2[Pair2Count], and that entry is cleared before every
            // row.
            block.LeftContexts = common.Pairs2;
            block.LeftContextIndex = common.Pair2Count;

            TrackAggregate.Clear<Array>(state.RefFrameCounts, 0, state.RefFrameCounts.Length, 'Ƀ', 626);
            TrackAggregate.Clear<Array>(state.YModeCounts, 0, state.YModeCounts.Length, 'ǐ', 481);
            TrackAggregate.Clear<Array>(state.UvModeCounts, 0, state.UvModeCounts.Length, 'ʚ', 683);

            frame.MotionVectorContext = common.RightState.MotionVectorContext;
            common.Pairs = BandTable.Create(common.NoiseFloor);

            Timestamps timer = new Timestamps();
            TimeHelper2.SetStartTime(timer);

            if (state.MultiThreaded == 0)
            {
                // Each row, EncodeRow advances tokenIndex and totalRate by reference and adds to
                // segmentCounts.
                for (int row = 0; row < common.Bandwidth; row++)
                {
                    common.Pairs2[common.Pair2Count].Clear();
                    EncodeRow(ref state, common, row, frame, block, tokens, ref tokenIndex, segmentCounts, ref totalRate);

                    // Moves down 16 luma lines and back by 16 times NoiseFloor samples; with
                    // YStride 640 and NoiseFloor 40, Y moves by 10240 - 640 = 9600. Chroma does
                    // the same with 8 lines.
                    frame.Source.Y += 16 * frame.Source.YStride - 16 * common.NoiseFloor;
                    frame.Source.U += 8 * frame.Source.UvStride - 8 * common.NoiseFloor;
                    frame.Source.V += 8 * frame.Source.UvStride - 8 * common.NoiseFloor;
                }
            }

            // TokenCount is the number of tokens written after TokenStart; if the row loop did not
            // run, it is 0.
            state.TokenCount = (uint)(tokenIndex - state.TokenStart);
            TimeHelper2.SetEndTime(timer);
            state.EncodeTime += (uint)TimeHelper2.GetDurationMicroseconds(timer);

            if (block.SegmentationEnabled != 0)
            {
                // Every tree probability is reset before the counts are applied, so a branch whose
                // pair total is zero keeps the reset value.
                BlockMath.Fill(block.SegmentTreeProbs, 0, 255, block.SegmentTreeProbs.Length);

                int total = segmentCounts[0] + segmentCounts[1] + segmentCounts[2] + segmentCounts[3];
                if (total != 0)
                {
                    // With counts 10, 30, 20 and 40, the root becomes 40*255/100 = 102, the left
                    // branch 10*255/40 = 63 and the right branch 20*255/60 = 85.
                    block.SegmentTreeProbs[0] = (byte)((segmentCounts[0] + segmentCounts[1]) * 255 / total);

                    total = segmentCounts[0] + segmentCounts[1];
                    if (total > 0)
                    {
                        block.SegmentTreeProbs[1] = (byte)(segmentCounts[0] * 255 / total);
                    }

                    total = segmentCounts[2] + segmentCounts[3];
                    if (total > 0)
                    {
                        block.SegmentTreeProbs[2] = (byte)(segmentCounts[2] * 255 / total);
                    }

                    // Any probability that integer division brought down to 0 is raised to 1.
                    for (int t = 0; t < BitLayout.TreeProbCount; t++)
                    {
                        if (block.SegmentTreeProbs[t] == 0)
                        {
                            block.SegmentTreeProbs[t] = 1;
                        }
                    }
                }
            }

            // totalRate is divided by 256 (shifted right by 8); for example 51200 becomes 200.
            state.ProjectedFrameSize = totalRate >> 8;

            if ((int)common.Index == 0)
            {
                state.PercentIntra = 100;
            }
            else
            {
                int totalModes = state.RefFrameCounts[0] + state.RefFrameCounts[1] + state.RefFrameCounts[2] + state.RefFrameCounts[3];
                if (totalModes != 0)
                {
                    // PercentIntra is the integer share of reference-frame count 0. When all four
                    // counts are zero, the previous value is kept.
                    state.PercentIntra = state.RefFrameCounts[0] * 100 / totalModes;
                }
            }

            // These frames return early and keep their earlier ProbIntra, ProbLast and ProbGolden.
            if ((int)common.Index == 0 || common.Shift != 0 || common.Smoothing != 0)
            {
                return;
            }

            int[] refCounts = state.RefFrameCounts;
            int intra = refCounts[0];
            int inter = refCounts[1] + refCounts[2] + refCounts[3];
            if (intra + inter <= 0)
            {
                return;
            }

            // Counts of 20, 50, 20 and 10 give ProbIntra 20*255/100 = 51, ProbLast 50*255/80 = 159
            // and ProbGolden 20*255/30 = 170; each is raised to at least 1, and an empty divisor
            // gives 128.
            state.ProbIntra = intra * 255 / (intra + inter);
            if (state.ProbIntra < 1)
            {
                state.ProbIntra = 1;
            }

            state.ProbLast = inter != 0 ? refCounts[1] * 255 / inter : 128;
            if (state.ProbLast < 1)
            {
                state.ProbLast = 1;
            }

            state.ProbGolden = refCounts[2] + refCounts[3] != 0 ? refCounts[2] * 255 / (refCounts[2] + refCounts[3]) : 128;
            if (state.ProbGolden < 1)
            {
                state.ProbGolden = 1;
            }
        }

        /// <summary>
        /// Adds the current mode-info entry's luma and chroma modes to their histograms; each
        /// mode's integer value must be a valid index into its count array.
        /// </summary>
        internal static void CountChunkEntries(ref DecoderState state, FrameInfo frame)
        {
            ChannelState block = frame.Macroblock;
            ElevenModes mode = block.ModeInfo[block.ModeInfoIndex].Info.Mode;
            ElevenModes uvMode = block.ModeInfo[block.ModeInfoIndex].Info.UvMode;
            state.YModeCounts[(int)mode]++;
            state.UvModeCounts[(int)uvMode]++;
        }

        public static void EmitTrackPackets(ConnectionState connection, FrameInfo frame)
        {
            // The luma residual is the source minus the predictor, taken at the source luma
            // stride; it is coded, optionally optimized, inverse-transformed and then
            // reconstructed.
            BlockMath.BuildLumaPredictor(frame.Macroblock);
            connection.Cookies.SubtractLuma(frame.Difference, frame.DifferenceOffset, frame.Source.Y.Data, frame.Source.Y.Offset, frame.Macroblock.Predictor, frame.Macroblock.PredictorOffset, frame.Source.YStride);

            EmitLumaBlock(frame);
            NotifyChannelState(frame);

            // Optimization always runs when Optimize is 2. Any other nonzero value needs RdDivisor
            // above 1, so Optimize 1 with RdDivisor 1 skips it.
            if (frame.Optimize == 2 || (frame.Optimize != 0 && frame.RdDivisor > 1))
            {
                ProcessPictureSlices(frame, connection);
            }

            BlockMath.InverseTransformLuma(connection.Buffers.Transform, frame.Macroblock);
            connection.Buffers.Reconstruction.ReconstructLuma(connection.Buffers.Reconstruction, frame.Macroblock);

            // The macroblock's luma mode is copied into each of the 16 sub-blocks. Value0 to
            // Value3 map one-to-one, and any other mode becomes Value0.
            for (int i = 0; i < 16; i++)
            {
                CharTables entry = frame.Macroblock.Blocks[i];
                ElevenModes mode = frame.Macroblock.ModeInfo[frame.Macroblock.ModeInfoIndex].Info.Mode;
                switch (mode)
                {
                    case ElevenModes.Value0:
                        entry.Info.Mode = FifteenCodes.Value0;
                        break;
                    case ElevenModes.Value1:
                        entry.Info.Mode = FifteenCodes.Value1;
                        break;
                    case ElevenModes.Value2:
                        entry.Info.Mode = FifteenCodes.Value2;
                        break;
                    case ElevenModes.Value3:
                        entry.Info.Mode = FifteenCodes.Value3;
                        break;
                    default:
                        entry.Info.Mode = FifteenCodes.Value0;
                        break;
                }
            }
        }

        public static void EmitTrackChunk(ConnectionState connection, FrameInfo frame)
        {
            // Chroma follows the same sequence as luma: predict, subtract U and V at the chroma
            // stride, code, optionally optimize, inverse-transform and reconstruct.
            BlockMath.BuildChromaPredictor(frame.Macroblock);
            connection.Cookies.SubtractChroma(frame.Difference, frame.DifferenceOffset, frame.Source.U.Data, frame.Source.U.Offset, frame.Source.V.Data, frame.Source.V.Offset, frame.Macroblock.Predictor, frame.Macroblock.PredictorOffset, frame.Source.UvStride);

            EmitChromaBlock(frame);
            RaiseChannelEvents(frame);

            if (frame.Optimize == 2 || (frame.Optimize != 0 && frame.RdDivisor > 1))
            {
                ProcessBlockPairs(frame, connection);
            }

            BlockMath.InverseTransformChroma(connection.Buffers.Transform, frame.Macroblock);
            BlockMath.ReconstructChroma(connection.Buffers.Reconstruction, frame.Macroblock);
        }

        public static void ProcessChunkEntries(ConnectionState connection, FrameInfo frame)
        {
            ChannelState block = frame.Macroblock;
            // Above-right samples are copied before the loop so that the sub-block predictions can
            // use them.
            BlockMath.CopyAboveRight(block);

            for (int i = 0; i < 16; i++)
            {
                ObjectFactory source = frame.Blocks[i];
                CharTables entry = block.Blocks[i];
                // Each sub-block is coded with the mode already stored in its entry.
                EmitSampleData(connection, frame, source, entry, (int)entry.Info.Mode);
            }
        }

        public static void EmitSampleData(ConnectionState connection, FrameInfo frame, ObjectFactory source, CharTables entry, int mode)
        {
            // Steps run in a fixed order: predict, subtract, forward transform, quantize, inverse
            // transform, then add back onto the predictor. Reconstruction therefore uses the
            // quantized coefficients rather than the exact residual.
            BlockMath.PredictIntra4x4(entry, mode, entry.Predictor, entry.PredictorOffset);
            connection.Cookies.SubtractBlock(source, entry, 16);
            frame.ForwardTransform(source.SourceDiff, source.SourceDiffOffset, source.Coefficients, source.CoefficientsOffset, 32);
            frame.QuantizeBlock(source, entry);
            BlockMath.InverseTransformBlock(connection.Buffers.Transform, entry, 32);
            connection.Buffers.Reconstruction.ReconstructBlock(new Point(entry.Predictor, entry.PredictorOffset), entry.Diff, entry.DiffOffset, new Point(entry.Destination, entry.DestinationOffset), entry.DestinationStride);
        }
    }
}
