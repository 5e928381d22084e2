/*
 * Macroblock-level routines that lay out per-block buffer offsets, process one inter-coded
 * macroblock and choose an intra prediction mode for a macroblock. BuildEntryTable fills the 25
 * block descriptors of a FrameContext2 with offsets into shared predictor and coefficient arrays.
 * ProcessBlock and DecodeHeader both pick a mode and then run the EmitTrackChunk,
 * ProcessChunkEntries or EmitTrackPackets, and CountChunkEntries helpers. They then hand the
 * result to DecodeSpectralBlock, which advances the caller's tokenIndex. Both add their error to
 * DecoderState.PredictionError, so calling either one more than once per macroblock would add that
 * error twice.
 */
namespace Support
{
    internal static partial class BlockDecoder2
    {
        /// <summary>
        /// Blocks 0–15 form a 4×4 grid over a 16-wide region, 16–19 and 20–23 form two 2×2 grids
        /// over 8-wide regions, and block 24 stands alone; all share the context's PredictorData
        /// and CoeffData arrays.
        /// </summary>
        public static void BuildEntryTable(FrameContext2 a)
        {
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    a.Blocks[row * 4 + col].PredictorData = a.PredictorData;
                    // Row stride is 16 and each block is 4 wide, so block 5 (row 1, col 1) gets
                    // PredictorOffset + 64 + 4 = +68.
                    a.Blocks[row * 4 + col].PredictorOffset = a.PredictorOffset + row * 4 * 16 + col * 4;
                }
            }
            for (int row = 0; row < 2; row++)
            {
                for (int col = 0; col < 2; col++)
                {
                    a.Blocks[16 + row * 2 + col].PredictorData = a.PredictorData;
                    // This region starts after the 16×16 area at +256 and has stride 8; block 19
                    // (row 1, col 1) gets +256 + 32 + 4 = +292.
                    a.Blocks[16 + row * 2 + col].PredictorOffset = a.PredictorOffset + 16 * 16 + row * 4 * 8 + col * 4;
                }
            }
            for (int row = 0; row < 2; row++)
            {
                for (int col = 0; col < 2; col++)
                {
                    a.Blocks[20 + row * 2 + col].PredictorData = a.PredictorData;
                    // Starts after the first 8×8 area at +320; block 23 gets +320 + 32 + 4 = +356.
                    a.Blocks[20 + row * 2 + col].PredictorOffset = a.PredictorOffset + 16 * 16 + 8 * 8 + row * 4 * 8 + col * 4;
                }
            }
            a.Blocks[24].PredictorData = a.PredictorData;
            a.Blocks[24].PredictorOffset = a.PredictorOffset + 384;
            for (int row = 0; row < 25; row++)
            {
                a.Blocks[row].CoeffData = a.CoeffData;
                // Each of the 25 blocks owns 16 consecutive coefficients, so block 24 starts at
                // CoeffOffset + 384.
                a.Blocks[row].CoeffOffset = a.CoeffOffset + (row * 16);
            }
        }

        /// <summary>
        /// Returns the rate that EncodeMacroblock writes through its ref argument; distortion is
        /// filled but never returned.
        /// </summary>
        public static int ProcessBlock(DecoderState a, FrameContext2 b, Segment[] slice, ref int tokenIndex, int yOffset, int uvOffset)
        {
            int rate = 0;
            FrameContext macroblock = b.Macroblock;
            int intraError = 0;
            int distortion = 0;
            b.Skip = 0;
            // With segmentation on, the breakout threshold comes from the per-segment table
            // indexed by the current SegmentId; otherwise the global config value is used.
            if (macroblock.SegmentationEnabled != 0)
            {
                b.EncodeBreakout = a.SegmentEncodeBreakout[macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.SegmentId];
            }
            else
            {
                b.EncodeBreakout = a.Config.EncodeBreakout;
            }

            // The return value counts as the inter error, and intraError is filled by reference.
            // Both are summed into frame-wide totals.
            int interError = EncodeMacroblock(a, b, yOffset, uvOffset, ref rate, ref distortion, ref intraError);
            a.PredictionError += interError;
            a.IntraError += intraError;

            if (macroblock.SegmentationEnabled != 0 || a.ZbinModeBoostEnabled != 0)
            {
                if (macroblock.SegmentationEnabled != 0 && a.CyclicRefreshEnabled != 0)
                {
                    // Under cyclic refresh, a macroblock stays in segment 1 only if its reference
                    // is Value1 and its mode is Value7; any other combination drops it to segment
                    // 0.
                    if (macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.SegmentId == 1
                        && (macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.ReferenceFrame != FiveKinds.Value1
                            || macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.Mode != ElevenModes.Value7))
                    {
                        macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.SegmentId = 0;
                    }
                }
                if (a.ZbinModeBoostEnabled != 0)
                {
                    // The boost applies only when the mode is Value7 and the reference is not
                    // Value1; otherwise it is cleared, so a stale boost never carries over to the
                    // next macroblock.
                    if (macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.Mode == ElevenModes.Value7
                        && macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.ReferenceFrame != FiveKinds.Value1)
                    {
                        a.ZbinModeBoost = ConstantTable.ShortValueA07;
                    }
                    else
                    {
                        a.ZbinModeBoost = 0;
                    }
                }
                UpdateZbinExtra(ref a, b);
            }

            // Indexes by the enum's integer value, so ReferenceFrameUsage must have an entry for
            // every FiveKinds value in use.
            a.ReferenceFrameUsage[(int)macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.ReferenceFrame]++;

            // Value0 as the reference takes the intra path: mode Value4 uses the per-block
            // routine, and any other mode uses the whole-macroblock routine.
            if (macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.ReferenceFrame == FiveKinds.Value0)
            {
                EmitTrackChunk(a.Dequantizer, b);
                if (macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.Mode == ElevenModes.Value4)
                {
                    ProcessChunkEntries(a.Dequantizer, b);
                }
                else
                {
                    EmitTrackPackets(a.Dequantizer, b);
                }
                CountChunkEntries(ref a, b);
            }
            else
            {
                Block2 bestMv = new Block2();
                Block2 nearest = new Block2();
                Block2 nearby = new Block2();
                int[] modeCounts = new int[4];
                BlockMath.FindNearMvs(macroblock, macroblock.ModeInfos, macroblock.ModeInfoIndex, nearest, nearby, bestMv, modeCounts, (int)macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.ReferenceFrame, a.Common.RefFrameSignBias);
                BlockMath.BuildUvMvs(macroblock, a.Common.FullPixel);

                int bufferIndex;
                // Value1 selects the last frame and Value2 the golden frame; every other
                // reference, including unexpected values, falls through to the alt-ref buffer.
                if (macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.ReferenceFrame == FiveKinds.Value1)
                {
                    bufferIndex = a.Common.LastFrameIndex;
                }
                else if (macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.ReferenceFrame == FiveKinds.Value2)
                {
                    bufferIndex = a.Common.GoldenFrameIndex;
                }
                else
                {
                    bufferIndex = a.Common.AltRefFrameIndex;
                }
                // Prediction planes point into the chosen reference frame at this macroblock's
                // luma and chroma offsets.
                macroblock.Prediction.YBuffer.Assign(new BufferRef(a.Common.FrameBuffers[bufferIndex].YBuffer, yOffset));
                macroblock.Prediction.UBuffer.Assign(new BufferRef(a.Common.FrameBuffers[bufferIndex].UBuffer, uvOffset));
                macroblock.Prediction.VBuffer.Assign(new BufferRef(a.Common.FrameBuffers[bufferIndex].VBuffer, uvOffset));

                // Only split-style modes record per-block vectors: Value9 counts each of the 16
                // blocks whose mode is Value13, and Value8 counts block 0 alone.
                if (macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.Mode == ElevenModes.Value9)
                {
                    for (int k = 0; k < 16; k++)
                    {
                        if (macroblock.Blocks[k].Info.Mode == FifteenCodes.Value13)
                        {
                            // Subtraction binds tighter than >>, so the difference is halved by an
                            // arithmetic shift before being biased by 1023: a row difference of 6
                            // hits index 1026, and −3 becomes −2 and hits 1021.
                            a.MvCounts[0][1023 + (macroblock.Blocks[k].Info.MotionVector.Value.Row - bestMv.Row >> 1)]++;
                            a.MvCounts[1][1023 + (macroblock.Blocks[k].Info.MotionVector.Value.Col - bestMv.Col >> 1)]++;
                        }
                    }
                }
                else if (macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.Mode == ElevenModes.Value8)
                {
                    a.MvCounts[0][1023 + (macroblock.Blocks[0].Info.MotionVector.Value.Row - bestMv.Row >> 1)]++;
                    a.MvCounts[1][1023 + (macroblock.Blocks[0].Info.MotionVector.Value.Col - bestMv.Col >> 1)]++;
                }

                // Residual work runs only when the macroblock is not already marked as skipped and
                // skipping is not forced off; otherwise ReleaseFrame handles the skipped case.
                if (b.Skip == 0 && b.Macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.ForceNoSkip == 0)
                {
                    DecodeSlice(a.Dequantizer, b);
                    if (a.Common.NoCoeffSkip == 0)
                    {
                        macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.SkipCoefficients = 0;
                    }
                }
                else
                {
                    ReleaseFrame(b);
                }
            }

            // Coefficient tokens go through DecodeSpectralBlock when the macroblock is not
            // skipped. With NoCoeffSkip set, a skipped macroblock instead emits no tokens and only
            // raises the skip flag. Without it, ProcessSlice runs and the flag is cleared.
            if (b.Skip == 0)
            {
                DecodeSpectralBlock(ref a, macroblock, slice, ref tokenIndex);
            }
            else if (a.Common.NoCoeffSkip != 0)
            {
                // DcDiff is 1 only for modes Value4 and Value9 and 0 for every other mode.
                if (macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.Mode != ElevenModes.Value4
                    && macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.Mode != ElevenModes.Value9)
                {
                    macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.DcDiff = 0;
                }
                else
                {
                    macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.DcDiff = 1;
                }
                macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.SkipCoefficients = 1;
                a.SkipTrueCount++;
                ResetTrackBuffers(macroblock);
            }
            else
            {
                ProcessSlice(a, macroblock, slice, ref tokenIndex);
                macroblock.ModeInfos[macroblock.ModeInfoIndex].MbInfo.SkipCoefficients = 0;
                a.SkipFalseCount++;
            }
            // The same rate value is returned on every path; the skip branches do not change it.
            return rate;
        }

        /// <summary>
        /// Chooses between a per-block (Value4) and a whole-macroblock intra mode by comparing
        /// their errors, then writes tokens.
        /// </summary>
        public static int DecodeHeader(DecoderState a, FrameContext2 b, Segment[] tokens, ref int tokenIndex)
        {
            int rate = 0;
            int error4x4 = 0;
            int error16x16 = 0;
            FifteenCodes[] savedModes = new FifteenCodes[16];
            int rate4x4 = 0;
            int rate16x16 = 0;
            int rateUv = 0;
            int dist4x4 = 0;
            int dist16x16 = 0;
            int distUv = 0;
            int rate4x4Only = 0;
            int rate16x16Only = 0;
            int rateUvOnly = 0;

            // Marks the macroblock as using reference Value0 before any evaluation, so the helpers
            // below see an intra reference.
            b.Macroblock.ModeInfos[b.Macroblock.ModeInfoIndex].MbInfo.ReferenceFrame = FiveKinds.Value0;

            // A full rate-distortion search runs unless UseRd is 0 and CompressorSpeed is exactly
            // 2; that single combination takes the fast estimate below.
            if (a.SpeedFeatures.UseRd != 0 || a.CompressorSpeed != 2)
            {
                error4x4 = EvaluateLimit(a, b, ref rate4x4, ref rate4x4Only, ref dist4x4);
                // Block modes chosen by EvaluateLimit are saved here. If the per-block mode wins,
                // they are written back after EvaluateThreshold has run.
                for (int k = 0; k < 16; k++)
                {
                    savedModes[k] = b.Macroblock.Blocks[k].Info.Mode;
                }
                error16x16 = EvaluateThreshold(ref a, b, ref rate16x16, ref rate16x16Only, ref dist16x16);
                EvaluateLimitRange(ref a, b, ref rateUv, ref rateUvOnly, ref distUv);

                // The chroma cost is always added, whichever luma mode wins.
                EmitTrackChunk(null, b);
                rate += rateUv;

                // The comparison is strict, so a tie goes to the whole-macroblock mode.
                if (error4x4 < error16x16)
                {
                    rate += rate4x4;
                    b.Macroblock.ModeInfos[b.Macroblock.ModeInfoIndex].MbInfo.Mode = ElevenModes.Value4;
                    for (int k = 0; k < 16; k++)
                    {
                        b.Macroblock.Blocks[k].Info.Mode = savedModes[k];
                    }
                    ProcessChunkEntries(null, b);
                    a.PredictionError += error4x4;
                }
                else
                {
                    EmitTrackPackets(null, b);
                    rate += rate16x16;
                }

                CountChunkEntries(ref a, b);
                DecodeSpectralBlock(ref a, b.Macroblock, tokens, ref tokenIndex);
            }
            else
            {
                // The fast path scores only modes Value0 to Value3 with a 16×16 prediction error,
                // starting from MaxIntValue, so the first mode always replaces it.
                int modeRate = 0;
                int distortion = 0;
                ElevenModes mode;
                ElevenModes bestMode = ElevenModes.Value0;
                int thisRd;
                error16x16 = ConstantTable.MaxIntValue;

                for (mode = ElevenModes.Value0; mode <= ElevenModes.Value3; mode++)
                {
                    b.Macroblock.ModeInfos[b.Macroblock.ModeInfoIndex].MbInfo.Mode = mode;
                    BlockMath.BuildIntraPredictors(b.Macroblock);
                    distortion = (int)a.Dequantizer.Options.Get16x16PredictionError(new BufferRef(b.Input.YBuffer), b.Input.YStride, new BufferRef(b.Macroblock.PredictorData, b.Macroblock.PredictorOffset), 16, int.MaxValue);
                    modeRate = b.ModeCosts[(int)b.Macroblock.FrameType][(int)mode];
                    // Addition binds tighter than >>, so with modeRate 100, RdMultiplier 300,
                    // RdDivisor 2 and distortion 500 the score is (30128 >> 8) + 1000 = 117 + 1000
                    // = 1117.
                    thisRd = (128 + modeRate * b.RdMultiplier >> 8) + b.RdDivisor * distortion;
                    if (error16x16 > thisRd)
                    {
                        error16x16 = thisRd;
                        bestMode = mode;
                    }
                }

                EvaluateRefinedCost(a.Dequantizer, b, ref modeRate, ref distortion);
                // A distortion equal to MaxIntValue is taken as "no valid result", and error4x4 is
                // set straight to MaxIntValue rather than run through the multiply.
                if (distortion == ConstantTable.MaxIntValue)
                {
                    error4x4 = ConstantTable.MaxIntValue;
                }
                else
                {
                    error4x4 = (128 + modeRate * b.RdMultiplier >> 8) + b.RdDivisor * distortion;
                }

                // As in the full path, ties keep the whole-macroblock mode (bestMode, the earliest
                // mode with the lowest score).
                if (error4x4 < error16x16)
                {
                    b.Macroblock.ModeInfos[b.Macroblock.ModeInfoIndex].MbInfo.Mode = ElevenModes.Value4;
                    ProcessChunkEntries(a.Dequantizer, b);
                    a.PredictionError += error4x4;
                }
                else
                {
                    b.Macroblock.ModeInfos[b.Macroblock.ModeInfoIndex].MbInfo.Mode = bestMode;
                    EmitTrackPackets(a.Dequantizer, b);
                    a.PredictionError += error16x16;
                }

                FindBestMode(b);
                EmitTrackChunk(a.Dequantizer, b);
                CountChunkEntries(ref a, b);
                DecodeSpectralBlock(ref a, b.Macroblock, tokens, ref tokenIndex);
            }

            // On the fast path nothing is ever added to rate, so the method returns 0 there.
            return rate;
        }
    }
}
