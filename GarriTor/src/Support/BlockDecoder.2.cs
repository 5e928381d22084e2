/*
 * Builds per-quantizer-index dequantization tables, picks one per macroblock from segmentation
 * settings, and reconstructs the macroblock from prediction plus inverse-transformed residual.
 * InitCoefficients fills three table sets in the shared Common state, and FillChannelBuffers later
 * points each of the 25 blocks at one row of them. DispatchRenderCommands is the per-macroblock
 * driver: it decodes or clears coefficients, optionally clamps motion vectors through
 * ProcessChannels, builds intra or inter prediction, then adds the residual. ReadSignedValue is a
 * separate helper for reading small signed header values.
 */
namespace Support
{
    using System;

    internal static partial class BlockDecoder
    {
        /// <summary>
        /// For every index from 0 to MaxQIndex, writes entry 0 (the DC factor) and then a single AC
        /// factor at the 15 ZigZag positions of each row. Codebooks rows serve blocks 0–15,
        /// Residuals rows serve blocks 16–23, and Tables rows serve block 24. Only the AC factor of
        /// Codebooks ignores the Common adjustment fields, so it depends on the index alone.
        /// </summary>
        public static void InitCoefficients(ref ParamBlock state)
        {
            DecoderState3 common = state.Common;
            for (int i = 0; i < BitLayout.MaxQIndex + 1; i++)
            {
                common.Codebooks[i][0] = (short) BlockMath.DcQuant(i, common.Resonance);
                common.Tables[i][0] = (short) BlockMath.Dc2Quant(i, common.Skew);
                common.Residuals[i][0] = (short) BlockMath.DcUvQuant(i, common.Drift);
                for (int j = 1; j < 16; j++)
                {
                    int position = BlockMath.ZigZag[j];
                    common.Codebooks[i][position] = (short) BlockMath.AcYQuant(i);
                    common.Tables[i][position] = (short) BlockMath.Ac2Quant(i, common.Spread);
                    common.Residuals[i][position] = (short) BlockMath.AcUvQuant(i, common.Bias);
                }
            }
        }

        /// <summary>
        /// Row references are assigned, not copied, so every block shares the Common table arrays.
        /// With segmentation off the base index Decay is used. In absolute mode the segment value
        /// is used as given. Otherwise it is added to Decay and clamped.
        /// </summary>
        public static void FillChannelBuffers(ref ParamBlock state, ChannelState channel)
        {
            var info = channel.ModeInfos[channel.ModeInfoIndex].Info;
            DecoderState3 common = state.Common;
            int qIndex;
            if (channel.SegmentationEnabled == 0)
            {
                qIndex = common.Decay;
            }
            else if (channel.SegmentMode == BitLayout.SegmentAbsoluteData)
            {
                qIndex = channel.SegmentData[0][(int) info.SegmentId];
            }
            else
            {
                qIndex = common.Decay + channel.SegmentData[0][(int) info.SegmentId];
                // Example: Decay 5 with a segment delta of -9 gives -4, clamped to 0.
                if (qIndex < 0)
                {
                    qIndex = 0;
                }
                else if (qIndex > BitLayout.MaxQIndex)
                {
                    qIndex = BitLayout.MaxQIndex;
                }
            }
            for (int i = 0; i < 16; i++)
            {
                channel.Blocks[i].Dequant = common.Codebooks[qIndex];
            }
            for (int j = 16; j < 24; j++)
            {
                channel.Blocks[j].Dequant = common.Residuals[qIndex];
            }
            channel.Blocks[24].Dequant = common.Tables[qIndex];
        }

        /// <summary>
        /// Used when the macroblock has no residual to add. It builds the prediction straight from
        /// the mode, as inter when the frame is non-zero and the reference frame is non-zero, else
        /// as intra chroma then luma.
        /// </summary>
        internal static void NotifyFrameDecoded(ref ParamBlock state, ChannelState channel)
        {
            if ((int) channel.FrameType != 0 && (int) channel.ModeInfos[channel.ModeInfoIndex].Info.ReferenceFrame != 0)
            {
                BlockMath.BuildInterDirect(channel);
            }
            else
            {
                BlockMath.BuildIntraChromaDirect(channel);
                BlockMath.BuildIntraLumaDirect(channel);
            }
        }

        /// <summary>
        /// Full-scale clamp. A component is changed only when it lies more than 24 past the low
        /// bound or 16 past the high bound, and it is then set to the bound itself. Example:
        /// ToLeftEdge -200 gives a trigger of -352, so a Column of -400 becomes -328 while -340
        /// stays.
        /// </summary>
        internal static void ClampGainRange(BlockSize mv, ChannelState channel)
        {
            if (mv.Column < ((channel.ToLeftEdge - 128) - 24))
            {
                mv.Column = (short) ((channel.ToLeftEdge - 128) - 0);
            }
            else if (mv.Column > ((channel.ToRightEdge + 128) + 16))
            {
                mv.Column = (short) ((channel.ToRightEdge + 128) + 0);
            }
            if (mv.Row < ((channel.ToTopEdge - 128) - 24))
            {
                mv.Row = (short) (channel.ToTopEdge - 128);
            }
            else if (mv.Row > ((channel.ToBottomEdge + 128) + 16))
            {
                mv.Row = (short) (channel.ToBottomEdge + 128);
            }
        }

        /// <summary>
        /// Same clamp for a half-scale vector. Each component is doubled before the test, and the
        /// bound is halved on write with an arithmetic shift. Example: ToLeftEdge -200 and Column
        /// -180 gives -360 &lt; -352, so Column becomes -328 &gt;&gt; 1 = -164. The tests are
        /// independent ifs, not else-if.
        /// </summary>
        internal static void ApplyGainLimits(BlockSize mv, ChannelState channel)
        {
            if ((2 * mv.Column) < ((channel.ToLeftEdge - 128) - 24))
            {
                mv.Column = (short) (((channel.ToLeftEdge - 128) - 0) >> 1);
            }
            if ((2 * mv.Column) > ((channel.ToRightEdge + 128) + 16))
            {
                mv.Column = (short) (((channel.ToRightEdge + 128) + 0) >> 1);
            }
            if ((2 * mv.Row) < ((channel.ToTopEdge - 128) - 24))
            {
                mv.Row = (short) (((channel.ToTopEdge - 128) - 0) >> 1);
            }
            if ((2 * mv.Row) > ((channel.ToBottomEdge + 128) + 16))
            {
                mv.Row = (short) (((channel.ToBottomEdge + 128) + 0) >> 1);
            }
        }

        public static void ProcessChannels(ChannelState channel)
        {
            int i;
            // Mode Value9 carries a vector per luma block, so all 16 are clamped at full scale and
            // the 8 blocks 16–23 at half scale. Other modes clamp only the macroblock vector and
            // block 16's vector.
            if (channel.ModeInfos[channel.ModeInfoIndex].Info.Mode == ElevenModes.Value9)
            {
                for (i = 0; i < 16; i++)
                {
                    ClampGainRange(channel.Blocks[i].ModeInfo.Motion.Vector, channel);
                }
                for (i = 16; i < 24; i++)
                {
                    ApplyGainLimits(channel.Blocks[i].ModeInfo.Motion.Vector, channel);
                }
            }
            else
            {
                ClampGainRange(channel.ModeInfos[channel.ModeInfoIndex].Info.Motion.Vector, channel);
                ApplyGainLimits(channel.Blocks[16].ModeInfo.Motion.Vector, channel);
            }
        }

        public static void DispatchRenderCommands(ref ParamBlock state, ChannelState channel)
        {
            // Stays 0 when coefficients are skipped, which lets the early exit below fire.
            int eobTotal = 0;
            int needsClamp = channel.ModeInfos[channel.ModeInfoIndex].Info.NeedsMotionClamp;
            if (channel.ModeInfos[channel.ModeInfoIndex].Info.SkipCoefficients != 0)
            {
                ClearTrackBuffers(channel);
            }
            else
            {
                eobTotal = DecodeSlice(ref state, channel);
            }
            if (needsClamp != 0)
            {
                ProcessChannels(channel);
            }
            channel.ModeInfos[channel.ModeInfoIndex].Info.HasResidual = 1;
            // Modes Value4 and Value9 always go through full reconstruction. Any other mode with
            // no coefficients just gets its prediction built and HasResidual cleared.
            if (channel.ModeInfos[channel.ModeInfoIndex].Info.Mode != ElevenModes.Value4
                && channel.ModeInfos[channel.ModeInfoIndex].Info.Mode != ElevenModes.Value9
                && eobTotal == 0)
            {
                channel.ModeInfos[channel.ModeInfoIndex].Info.HasResidual = 0;
                NotifyFrameDecoded(ref state, channel);
                return;
            }
            // Refreshes the per-block dequant rows, since the segment may pick a different index
            // for each macroblock.
            if (channel.SegmentationEnabled != 0)
            {
                FillChannelBuffers(ref state, channel);
            }

            bool isIntra = (int) channel.FrameType == 0 || (int) channel.ModeInfos[channel.ModeInfoIndex].Info.ReferenceFrame == 0;
            if (isIntra)
            {
                BlockMath.BuildIntraChroma(channel);
                if (channel.ModeInfos[channel.ModeInfoIndex].Info.Mode == ElevenModes.Value4)
                {
                    BlockMath.CopyIntraEdge(channel);
                }
                else
                {
                    BlockMath.BuildIntraLuma(channel);
                }
            }
            else
            {
                BlockMath.BuildInter(channel);
            }

            ElevenModes mode = channel.ModeInfos[channel.ModeInfoIndex].Info.Mode;
            // These modes carry block 24, whose inverse Walsh output in Difference supplies the DC
            // term of each of the 16 luma blocks.
            if (mode != ElevenModes.Value4 && mode != ElevenModes.Value9)
            {
                CharTables dcBlock = channel.Blocks[24];
                state.Transforms.DequantizeBlock(dcBlock);
                if (channel.Eobs[24] > 1)
                {
                    state.Common.BitReader.Idct.InverseWalsh16(dcBlock.Dequantized, dcBlock.DequantizedOffset, dcBlock.Difference, dcBlock.DifferenceOffset);
                    // Resets the 16 consumed coefficients of block 24 after the full transform.
                    GarriTor.MP4Toolkit.TrackAggregate.ClearRange<Array>(dcBlock.Coefficients, dcBlock.CoefficientOffset, 16, 'Ζ', 935);
                }
                else
                {
                    state.Common.BitReader.Idct.InverseWalsh1(dcBlock.Dequantized, dcBlock.DequantizedOffset, dcBlock.Difference, dcBlock.DifferenceOffset);
                    // Only the first coefficient can be non-zero in this branch, so only it is
                    // reset.
                    dcBlock.Coefficients[dcBlock.CoefficientOffset] = 0;
                }
                state.Transforms.DcIdctAddYBlock(channel.Coefficients, channel.CoefficientOffset, channel.Blocks[0].Dequant, channel.Blocks[0].DequantOffset, channel.Predictor, channel.PredictorOffset, new Point(channel.Destination.YBuffer), channel.Destination.YStride, channel.Eobs, 0, channel.Blocks[24].Difference, channel.Blocks[24].DifferenceOffset);
            }
            else if (isIntra && mode == ElevenModes.Value4)
            {
                // Prediction and reconstruction alternate per block, so each block is written to
                // the destination before the next one is predicted.
                for (int i = 0; i < 16; i++)
                {
                    CharTables block = channel.Blocks[i];
                    BlockMath.PredictIntraBlock(block, (int) block.ModeInfo.Mode, block.Predictor, block.PredictorOffset);
                    if (channel.Eobs[i] > 1)
                    {
                        state.Transforms.IdctAdd(block.Coefficients, block.CoefficientOffset, block.Dequant, block.DequantOffset, block.Predictor, block.PredictorOffset, new Point(block.BaseDestination, block.DestinationOffset), 16, block.DestinationStride);
                    }
                    else
                    {
                        // DC-only path: the value is the first coefficient times the first dequant
                        // entry, e.g. 3 × 8 = 24, added across the block.
                        state.Common.BitReader.Idct.AddDcOnly((short) (block.Coefficients[block.CoefficientOffset] * block.Dequant[block.DequantOffset]), block.Predictor, block.PredictorOffset, new Point(block.BaseDestination, block.DestinationOffset), 16, block.DestinationStride);
                        block.Coefficients[block.CoefficientOffset] = 0;
                    }
                }
            }
            else
            {
                // Reached by Value9, and by Value4 on an inter macroblock.
                state.Transforms.IdctAddYBlock(channel.Coefficients, channel.CoefficientOffset, channel.Blocks[0].Dequant, channel.Blocks[0].DequantOffset, channel.Predictor, channel.PredictorOffset, new Point(channel.Destination.YBuffer), channel.Destination.YStride, channel.Eobs, 0);
            }
            // Chroma coefficients and predictor samples start after the 16 luma blocks of 16
            // values each (offset 256), and its end-of-block counts start at index 16.
            state.Transforms.IdctAddUvBlock(channel.Coefficients, channel.CoefficientOffset + 256, channel.Blocks[16].Dequant, channel.Blocks[16].DequantOffset, channel.Predictor, channel.PredictorOffset + 256, new Point(channel.Destination.UBuffer), new Point(channel.Destination.VBuffer), channel.Destination.UvStride, channel.Eobs, 16);
        }

        /// <summary>
        /// A flag bit read at probability 128, then a 4-bit magnitude and a sign bit. The result
        /// ranges from -15 to 15, and is 0 when the flag is clear. updated is only ever set to 1,
        /// never cleared, so the caller must initialise it. Example: flag 1, magnitude 5 and sign 1
        /// return -5.
        /// </summary>
        internal static int ReadSignedValue(ContextRef reader, int previous, ref int updated)
        {
            int value = 0;
            if (ReadBool(reader, 128) != 0)
            {
                value = ReadLiteral(reader, 4);
                if (ReadBool(reader, 128) != 0)
                {
                    value = -value;
                }
            }
            if (value != previous)
            {
                updated = 1;
            }
            return value;
        }
    }
}
