/*
 * Sets up the 25 sub-blocks of a macroblock as 16-value windows into shared pixel and coefficient
 * arrays, then picks and records each macroblock's coding mode. DecodeMacroblockType searches for
 * the best mode, adjusts the quantizer, updates the encoder's counters and vector histograms, and
 * then either writes segments or takes a skip path. DecodeBlockResiduals compares an intra cost
 * with inter or per-channel costs, either by full evaluation or by a SAD-based quick search. Both
 * decision methods finish with CountContextSymbols and, unless the macroblock is skipped,
 * WriteSegments, and both read and write the entry at frame.Position.
 */
using System;

namespace Codec
{
    internal static partial class RateController
    {
        /// <summary>
        /// Assigns no data of its own; every block gets the context's Pixels and Coefficients
        /// arrays plus an offset, so context.PixelBase and context.CoefficientBase must already be
        /// set.
        /// </summary>
        public static void InitializeMacroblocks(DecoderContext context)
        {
            // Luma blocks 0-15 form a 4x4 grid of 4x4 blocks in a 16-wide plane, so one block row
            // spans 4 lines of 16, or 64 values.
            for (var row = 0; row < 4; ++row)
                for (var column = 0; column < 4; ++column)
                {
                    context.Blocks[row * 4 + column].Pixels = context.Pixels;
                    // For example, block 5 (row 1, column 1) starts at PixelBase + 64 + 4 =
                    // PixelBase + 68.
                    context.Blocks[row * 4 + column].PixelOffset = context.PixelBase + (row * (4 * 16)) + (column * 4);
                }
            // Blocks 16-19 cover the first 8-wide chroma plane, which starts after the 256 luma
            // values; a block row here is 4 lines of 8, or 32 values.
            for (var row = 0; row < 2; ++row)
                for (var column = 0; column < 2; ++column)
                {
                    context.Blocks[16 + row * 2 + column].Pixels = context.Pixels;
                    context.Blocks[16 + row * 2 + column].PixelOffset = context.PixelBase + 256 + (row * (4 * 8)) + (column * 4);
                }
            for (var row = 0; row < 2; ++row)
                for (var column = 0; column < 2; ++column)
                {
                    context.Blocks[20 + row * 2 + column].Pixels = context.Pixels;
                    // Blocks 20-23 use the same 2x2 layout in the second chroma plane, which
                    // starts 64 values after the first, at 320.
                    context.Blocks[20 + row * 2 + column].PixelOffset = context.PixelBase + 320 + (row * (4 * 8)) + (column * 4);
                }
            // Block 24 is a single block placed after both chroma planes, at offset 384.
            context.Blocks[24].Pixels = context.Pixels;
            context.Blocks[24].PixelOffset = context.PixelBase + 384;
            // Coefficients are packed in block order, 16 per block, so block 24 starts at
            // CoefficientBase + 384.
            for (int index = 0; index < 25; ++index)
            {
                context.Blocks[index].Coefficients = context.Coefficients;
                context.Blocks[index].CoefficientOffset = context.CoefficientBase + (index * 16);
            }
        }


        /// <summary>
        /// Returns the cost that SearchBestMode writes through its ref argument, not modeCost;
        /// modeCost only goes into encoder.TotalCost.
        /// </summary>
        public static int DecodeMacroblockType(Encoder encoder, DecoderContext context, Segment[] segments, ref int segmentIndex, int lumaLevel, int chromaLevel)
        {
            int cost = 0;

            var frame = context.Frame;

            var residual = 0;
            var chromaBits = 0;

            // Skipped is cleared here and later read to choose the write path, so any skip
            // decision must come from the calls in between.
            context.Skipped = 0;

            // With a nonzero QuantizerMode each entry picks its own quantizer by index; otherwise
            // the encoder-wide setting is used.
            if (frame.QuantizerMode != 0)
                context.Quantizer = encoder.Quantizers[(int)frame.Entries[frame.Position].Info.QuantizerIndex];
            else
                context.Quantizer = encoder.Settings.Quantizer;

            var modeCost = SearchBestMode(encoder, context, lumaLevel, chromaLevel, ref cost, ref chromaBits, ref residual);
            encoder.TotalCost += modeCost;
            encoder.TotalResidual += residual;

            if (frame.QuantizerMode != 0 || encoder.AdaptiveQuant != 0)
            {
                // With ForceReset on, quantizer index 1 falls back to 0 unless the entry is a
                // Predicted Skip.
                if (encoder.ForceReset != 0
                    && frame.Entries[frame.Position].Info.QuantizerIndex == 1
                    && (frame.Entries[frame.Position].Info.Kind != CodeWordKind.Predicted
                        || frame.Entries[frame.Position].Info.Channel != BlockIndex.Skip))
                {
                    frame.Entries[frame.Position].Info.QuantizerIndex = 0;
                }

                if (encoder.AdaptiveQuant != 0)
                {
                    // A Predicted Skip entry gets the offset NumericBounds.ShortBound07 and every
                    // other entry gets 0, before ApplyQuantizer uses it.
                    if (frame.Entries[frame.Position].Info.Channel == BlockIndex.Skip
                        && frame.Entries[frame.Position].Info.Kind == CodeWordKind.Predicted)
                        encoder.QuantOffset = NumericBounds.ShortBound07;
                    else
                        encoder.QuantOffset = 0;
                }

                ApplyQuantizer(ref encoder, context);
            }

            encoder.KindCounts[(int)frame.Entries[frame.Position].Info.Kind]++;

            // Kind 0 entries run NotifyBlockDecoded and then either the intra block pass or
            // NotifyFrameDecoded, depending on the channel.
            if ((int)frame.Entries[frame.Position].Info.Kind == 0)
            {
                NotifyBlockDecoded(encoder.Track, context);
                if (frame.Entries[frame.Position].Info.Channel == BlockIndex.Intra)
                    ProcessBlocks(encoder.Track, context);
                else
                    NotifyFrameDecoded(encoder.Track, context);
            }

            CountContextSymbols(ref encoder, context);

            var predicted = new BitCursor();
            var lumaVector = new BitCursor();
            var chromaVector = new BitCursor();
            var vectorCounts = new int[4];

            // PredictVectors fills predicted, which the histogram code below uses as the reference
            // for each vector difference.
            BitPacker.PredictVectors(frame, frame.Entries, frame.Position, lumaVector, chromaVector, predicted, vectorCounts,
                (int)frame.Entries[frame.Position].Info.Kind, encoder.Parameters.PredictionMode);
            BitPacker.ApplyQuantTable(frame, encoder.Parameters.QuantTable);

            // Predicted and Bidirectional kinds have their own profiles; every other kind uses the
            // intra profile.
            int profileIndex;
            if (frame.Entries[frame.Position].Info.Kind == CodeWordKind.Predicted)
                profileIndex = encoder.Parameters.PredictedProfile;
            else if (frame.Entries[frame.Position].Info.Kind == CodeWordKind.Bidirectional)
                profileIndex = encoder.Parameters.BidirectionalProfile;
            else
                profileIndex = encoder.Parameters.IntraProfile;

            // Each counter is paired with the level that belongs to its plane: luma with
            // lumaLevel, both chroma planes with chromaLevel.
            frame.Counters.Luma.Add(new HandleRef(encoder.Parameters.Profiles[profileIndex].Luma, lumaLevel));
            frame.Counters.ChromaU.Add(new HandleRef(encoder.Parameters.Profiles[profileIndex].ChromaU, chromaLevel));
            frame.Counters.ChromaV.Add(new HandleRef(encoder.Parameters.Profiles[profileIndex].ChromaV, chromaLevel));

            // Quad records one difference per partition whose reference equals
            // BlockData.Reference; Single records only partition 0.
            if (frame.Entries[frame.Position].Info.Channel == BlockIndex.Quad)
            {
                for (var block = 0; block < 16; block++)
                {
                    if (frame.Partitions[block].Prediction.Reference == BlockData.Reference)
                    {
                        // Subtraction binds tighter than the shift, so the bin is 1023 + ((X -
                        // predicted.X) >> 1): a difference of 6 goes to bin 1026, and -5 goes to
                        // bin 1020 because the shift rounds down.
                        encoder.VectorHistogram[0][1023 + (frame.Partitions[block].Prediction.Motion.Vector.X - predicted.X >> 1)]++;
                        encoder.VectorHistogram[1][1023 + (frame.Partitions[block].Prediction.Motion.Vector.Y - predicted.Y >> 1)]++;
                    }
                }
            }
            else if (frame.Entries[frame.Position].Info.Channel == BlockIndex.Single)
            {
                encoder.VectorHistogram[0][1023 + (frame.Partitions[0].Prediction.Motion.Vector.X - predicted.X >> 1)]++;
                encoder.VectorHistogram[1][1023 + (frame.Partitions[0].Prediction.Motion.Vector.Y - predicted.Y >> 1)]++;
            }

            // When not skipped, an entry with no flags is reported as encoded, and its Coded flag
            // is cleared only when SkipMode is 0; an entry with flags has its context buffers
            // released.
            if (context.Skipped == 0)
            {
                if (frame.Entries[frame.Position].Info.Flags == 0)
                {
                    NotifyBlockEncoded(encoder.Track, context);
                    if (encoder.Parameters.SkipMode == 0)
                        frame.Entries[frame.Position].Info.Coded = 0;
                }
                else
                {
                    ReleaseContextBuffers(context);
                }
            }

            if (context.Skipped == 0)
            {
                WriteSegments(ref encoder, frame, segments, ref segmentIndex);
            }
            else if (encoder.Parameters.SkipMode != 0)
            {
                // Intra and Quad skipped entries get Direction 1 and all other channels get 0; the
                // entry is then marked Coded and the frame buffers are reset.
                if (frame.Entries[frame.Position].Info.Channel == BlockIndex.Intra
                    || frame.Entries[frame.Position].Info.Channel == BlockIndex.Quad)
                    frame.Entries[frame.Position].Info.Direction = 1;
                else
                    frame.Entries[frame.Position].Info.Direction = 0;

                frame.Entries[frame.Position].Info.Coded = 1;
                encoder.SkippedBlocks++;
                ResetBuffers(frame);
            }
            else
            {
                // With SkipMode off, a skipped macroblock still goes through PrepareStage and
                // counts as a coded block.
                PrepareStage(encoder, frame, segments, ref segmentIndex);
                frame.Entries[frame.Position].Info.Coded = 0;
                encoder.CodedBlocks++;
            }

            return cost;
        }

        /// <summary>
        /// Returns chroma bits plus the winning mode's bits on the full-evaluation path, and 0 on
        /// the quick-search path.
        /// </summary>
        public static int DecodeBlockResiduals(Encoder encoder, DecoderContext context, Segment[] segments, ref int segmentIndex)
        {
            var result = 0;

            var savedReferences = new BlockData[16];

            var intraBits = 0;
            var interBits = 0;
            var chromaBits = 0;
            var intraAux = 0;
            var interAux = 0;
            var chromaAux = 0;
            var intraExtra = 0;
            var interExtra = 0;
            var chromaExtra = 0;

            // Kind is forced to Intra before any evaluation, so the costing calls below see an
            // intra entry.
            context.Frame.Entries[context.Frame.Position].Info.Kind = CodeWordKind.Intra;

            if (encoder.Options.FullSearch != 0 || encoder.SearchMode != 2)
            {
                var intraCost = EvaluateIntraCost(encoder, context, ref intraBits, ref intraAux, ref intraExtra);

                // The partition references are saved after intra costing and before inter costing,
                // so they can be put back if intra wins.
                for (var block = 0; block < 16; block++)
                    savedReferences[block] = context.Frame.Partitions[block].Prediction.Reference;

                var interCost = EvaluateInterCost(ref encoder, context, ref interBits, ref interAux, ref interExtra);
                EvaluateChromaCost(ref encoder, context, ref chromaBits, ref chromaAux, ref chromaExtra);

                NotifyBlockDecoded(null, context);
                result += chromaBits;

                // Ties go to inter, and only the intra branch adds its cost to encoder.TotalCost.
                if (intraCost < interCost)
                {
                    result += intraBits;
                    context.Frame.Entries[context.Frame.Position].Info.Channel = BlockIndex.Intra;

                    for (var block = 0; block < 16; block++)
                        context.Frame.Partitions[block].Prediction.Reference = savedReferences[block];

                    ProcessBlocks(null, context);
                    encoder.TotalCost += intraCost;
                }
                else
                {
                    NotifyFrameDecoded(null, context);
                    result += interBits;
                }

                CountContextSymbols(ref encoder, context);
                WriteSegments(ref encoder, context.Frame, segments, ref segmentIndex);
            }
            else
            {
                // The quick path chooses among channels Direct through 3 by SAD distortion plus a
                // scaled mode cost.
                var modeCost = 0;
                var distortion = 0;
                var bestChannel = BlockIndex.Direct;
                int bestCost = NumericBounds.IntMaxValue;

                for (var channel = BlockIndex.Direct; (int)channel <= 3; channel++)
                {
                    context.Frame.Entries[context.Frame.Position].Info.Channel = channel;
                    BitPacker.ResetHandler(context.Frame);
                    // Compares the 16x16 source block with the prediction built at Left/Top for
                    // the current channel, after ResetHandler has cleared the previous channel's
                    // state.
                    distortion = (int)encoder.Track.Cursor.ComputeSad(
                        new HandleRef(context.Source.Pixels),
                        context.Source.Stride,
                        new HandleRef(context.Frame.Left, context.Frame.Top),
                        16,
                        int.MaxValue);

                    modeCost = context.ModeCosts[(int)context.Frame.FrameType][(int)channel];
                    // Adding 128 before the shift divides by 256 with rounding: modeCost 10 and
                    // Lambda 64 give (640 + 128) >> 8 = 3, and with weight 2 and distortion 100
                    // the candidate is 203.
                    var candidate = (128 + modeCost * context.Lambda >> 8) + context.DistortionWeight * distortion;

                    // A strict comparison keeps the earliest channel when costs tie.
                    if (candidate < bestCost)
                    {
                        bestCost = candidate;
                        bestChannel = channel;
                    }
                }

                // MeasureIntra overwrites modeCost and distortion with the intra values.
                MeasureIntra(encoder.Track, context, ref modeCost, ref distortion);

                int intraCost;
                // A distortion equal to IntMaxValue makes the intra cost IntMaxValue directly,
                // instead of multiplying it by the weight.
                if (distortion == NumericBounds.IntMaxValue)
                    intraCost = NumericBounds.IntMaxValue;
                else
                    intraCost = (128 + modeCost * context.Lambda >> 8) + context.DistortionWeight * distortion;

                // Intra must be strictly cheaper than the best channel; otherwise the stored
                // channel is set back to bestChannel, because the loop left the last channel
                // tried.
                if (intraCost < bestCost)
                {
                    context.Frame.Entries[context.Frame.Position].Info.Channel = BlockIndex.Intra;
                    ProcessBlocks(encoder.Track, context);
                    encoder.TotalCost += intraCost;
                }
                else
                {
                    context.Frame.Entries[context.Frame.Position].Info.Channel = bestChannel;
                    NotifyFrameDecoded(encoder.Track, context);
                    encoder.TotalCost += bestCost;
                }

                // These steps run whichever mode wins, after the channel has been fixed.
                ClearPrediction(context);
                NotifyBlockDecoded(encoder.Track, context);
                CountContextSymbols(ref encoder, context);
                WriteSegments(ref encoder, context.Frame, segments, ref segmentIndex);
            }

            return result;
        }
    }
}
