/*
 * Picks prediction modes for a block state. QuantizeGranule walks 16 sub-blocks in order, asks
 * SearchBestMatch for each one's mode, rate and distortion, and writes the chosen mode where later
 * neighbour lookups read it. It gives up once the running distortion passes the caller's best.
 * ComputeNoiseEstimate builds four 8x8 predictions for two planes from the row above and the
 * column to the left. It scores each prediction by summed squared error and stores the cheapest in
 * the same per-macroblock entry (lf at lg) that QuantizeGranule's lookups use.
 */
namespace Codec {
    internal static partial class ResidueDecoder {
        /// <summary>
        /// Rate starts from nb[li][4] and grows by each sub-block's rate. On return, bestDistortion
        /// holds the new total if all 16 sub-blocks finished, or IntMax if the walk stopped early,
        /// so callers can compare candidates with it. The return value is the rounded starting cost
        /// plus every SearchBestMatch result.
        /// </summary>
        public static int QuantizeGranule(MediaContext a, BlockState blockData, ref int rate, ref int bestDistortion) {
            ChannelContext dataY = (ChannelContext)blockData.mj;
            int totalRate = blockData.nb[(int)dataY.li][4];
            // The shift binds after the addition, so this is (128 + totalRate * ႣႨ) >> 8, which
            // rounds to nearest. For example, a product of 384 gives (128 + 384) >> 8 = 2.
            int tempMinSAD = 128 + totalRate * blockData.ႣႨ >> 8;
            int distortion = 0;

            SampleBuffer prevRefMB = new SampleBuffer();
            SampleBuffer currMB = new SampleBuffer();
            prevRefMB.Ⴜ(blockData.mj.ll[blockData.mj.ln]);
            currMB.Ⴜ(blockData.mj.lm[blockData.mj.Ⴜ]);

            sbyte[] prevRef = prevRefMB.Ⴗ;
            sbyte[] currSamplesPy = currMB.Ⴗ;
            BandTables.ႤႰ(dataY);

            int blockIdx;
            for (blockIdx = 0; blockIdx < 16; blockIdx++) {
                Block2[] VSMB = dataY.lf;
                int vbmbOffset = dataY.lg;
                int columnID = dataY.lh;

                // The neighbour modes are read from VSMB, the same array the chosen mode is
                // written back to below. A later sub-block therefore sees the modes already picked
                // in this walk.
                PredictionMode leftMode = BandTables.Ⴍ(VSMB, vbmbOffset, blockIdx, columnID).Ⴗ;
                PredictionMode aboveMode = BandTables.kl(VSMB, vbmbOffset, blockIdx).Ⴗ;

                PredictionMode predIdx = PredictionMode.ႰႤ;
                int blockRate = 0, blockDistortion = 0;
                // Each sub-block gets its own source and reference offsets from the pc and pb
                // tables. predIdx, blockRate and blockDistortion come back through ref.
                tempMinSAD += SearchBestMatch(a, blockData, blockData.Ⴐ[blockIdx], dataY.ld[blockIdx],
                                              ref predIdx, leftMode, aboveMode,
                                              prevRef, (int)CodecLimits.pc[blockIdx], currSamplesPy,
                                              (int)CodecLimits.pb[blockIdx], ref blockRate, ref blockDistortion);
                totalRate += blockRate;
                distortion += blockDistortion;

                // The mode is stored twice: in the per-block data ld and in the VSMB entry that
                // the neighbour lookups read.
                ChannelSlot bestBlockData = VSMB[vbmbOffset].Ⴈ[blockIdx];
                dataY.ld[blockIdx].kz.Ⴗ = predIdx;
                bestBlockData.Ⴗ = predIdx;

                /* stop once the distortion exceeds the best one found so far */
                if (distortion > bestDistortion)
                    break;
            }

            // blockIdx is 16 only when no break happened. Only then is ႨႠ(0) applied to all 16
            // sub-blocks.
            if (blockIdx == 16) {
                for (int i = 0; i < 16; i++) {
                    dataY.ld[i].kz.kn.ႨႠ(0);
                }
            }

            rate = totalRate;
            // An abandoned walk reports IntMax, so it can never beat a finished one. rate is still
            // set to the partial total.
            if (blockIdx != 16) {
                bestDistortion = IntegerBounds.IntMax;
            }
            else {
                bestDistortion = distortion;
            }
            return tempMinSAD;
        }

        /// <summary>
        /// Returns the smallest summed squared error among the four chroma predictions and records
        /// which one won.
        /// </summary>
        public static int ComputeNoiseEstimate(BlockState a) {
            int tempDifference = IntegerBounds.IntMax;
            ChannelContext prevVMB_mj = (ChannelContext)a.mj;

            // An offset of minus the stride points at the row just above the block, in planes sv
            // and sw.
            BitSource prevFirstRowPixels = new BitSource(prevVMB_mj.Ⴈ.sv, -prevVMB_mj.Ⴈ.st);
            BitSource currFirstRowPixels = new BitSource(prevVMB_mj.Ⴈ.sw, -prevVMB_mj.Ⴈ.st);
            BitSource prevLastColumnPixels = new BitSource(a.Ⴐ[16].nq, a.Ⴐ[16].Ⴄ);
            BitSource currFirstColumnPixels = new BitSource(a.Ⴐ[20].nq, a.Ⴐ[20].Ⴄ);

            int prevFRowPixel = a.Ⴐ[16].nr;
            byte[] prevRowLastFourPixel = new byte[8];
            byte[] rowFirstFourPixel = new byte[8];

            // Index -1 of the above row is the top-left corner sample, which the clamped left +
            // above - corner prediction needs.
            byte prevLastRowPixel = prevFirstRowPixels.ႠႷ(-1);
            byte firstRowPixel = currFirstRowPixels.ႠႷ(-1);

            int sumU = 0, sumV = 0;
            int[] SAD = new int[4];
            BandType minSAD = BandType.Chroma;

            int blockRowIdx, rowPixelIdx;
            for (blockRowIdx = 0; blockRowIdx < 8; blockRowIdx++) {
                // Despite the array names, all 8 left-column samples are stored: index row * st -
                // 1 is the sample just left of each row.
                prevRowLastFourPixel[blockRowIdx] = prevVMB_mj.Ⴈ.sv.ႠႷ(blockRowIdx * prevVMB_mj.Ⴈ.st - 1);
                rowFirstFourPixel[blockRowIdx] = prevVMB_mj.Ⴈ.sw.ႠႷ(blockRowIdx * prevVMB_mj.Ⴈ.st - 1);
            }

            int predictedU, predictedV;
            // With neither edge available (lj and lk both zero), the average prediction falls back
            // to 128.
            if (prevVMB_mj.lj == 0 && prevVMB_mj.lk == 0) {
                predictedU = 128;
                predictedV = 128;
            }
            else {
                int shift = 2;
                if (prevVMB_mj.lj != 0) {
                    for (rowPixelIdx = 0; rowPixelIdx < 8; rowPixelIdx++) {
                        sumU += prevFirstRowPixels.ႠႷ(rowPixelIdx);
                        sumV += currFirstRowPixels.ႠႷ(rowPixelIdx);
                    }
                    shift++;
                }
                if (prevVMB_mj.lk != 0) {
                    for (rowPixelIdx = 0; rowPixelIdx < 8; rowPixelIdx++) {
                        sumU += prevRowLastFourPixel[rowPixelIdx];
                        sumV += rowFirstFourPixel[rowPixelIdx];
                    }
                    shift++;
                }
                // Each present edge adds 8 samples and raises the shift by one, so this divides by
                // 8 or 16 with rounding. For example, the top edge alone with sum 1000 gives (1000
                // + 4) >> 3 = 125.
                predictedU = sumU + (1 << shift - 1) >> shift;
                predictedV = sumV + (1 << shift - 1) >> shift;
            }

            for (blockRowIdx = 0; blockRowIdx < 8; blockRowIdx++) {
                for (rowPixelIdx = 0; rowPixelIdx < 8; rowPixelIdx++) {
                    // The left + above - corner prediction can leave 0..255, so it is clamped
                    // below.
                    int trueMotionU = prevRowLastFourPixel[blockRowIdx] + prevFirstRowPixels.ႠႷ(rowPixelIdx) - prevLastRowPixel;
                    int trueMotionV = rowFirstFourPixel[blockRowIdx] + currFirstRowPixels.ႠႷ(rowPixelIdx) - firstRowPixel;
                    int pixelU = prevLastColumnPixels.ႠႷ(rowPixelIdx);
                    int pixelV = currFirstColumnPixels.ႠႷ(rowPixelIdx);

                    if (trueMotionU < 0)
                        trueMotionU = 0;
                    if (trueMotionU > 255)
                        trueMotionU = 255;
                    if (trueMotionV < 0)
                        trueMotionV = 0;
                    if (trueMotionV > 255)
                        trueMotionV = 255;

                    int rowDiff;
                    rowDiff = pixelU - predictedU;
                    // SAD[0] scores the average, SAD[1] the above row, SAD[2] the left column and
                    // SAD[3] the clamped prediction, summing both planes.
                    SAD[0] += rowDiff * rowDiff;
                    rowDiff = pixelV - predictedV;
                    SAD[0] += rowDiff * rowDiff;

                    rowDiff = pixelU - prevFirstRowPixels.ႠႷ(rowPixelIdx);
                    SAD[1] += rowDiff * rowDiff;
                    rowDiff = pixelV - currFirstRowPixels.ႠႷ(rowPixelIdx);
                    SAD[1] += rowDiff * rowDiff;

                    rowDiff = pixelU - prevRowLastFourPixel[blockRowIdx];
                    SAD[2] += rowDiff * rowDiff;
                    rowDiff = pixelV - rowFirstFourPixel[blockRowIdx];
                    SAD[2] += rowDiff * rowDiff;

                    rowDiff = pixelU - trueMotionU;
                    SAD[3] += rowDiff * rowDiff;
                    rowDiff = pixelV - trueMotionV;
                    SAD[3] += rowDiff * rowDiff;
                }

                // Every row advances by entry 16's nr. After row 3 the sources are reset to
                // entries 18 and 22, which supply rows 4 to 7.
                prevLastColumnPixels = prevLastColumnPixels + prevFRowPixel;
                currFirstColumnPixels = currFirstColumnPixels + prevFRowPixel;

                /* continue with the lower blocks after the fourth row */
                if (blockRowIdx == 3) {
                    prevLastColumnPixels = new BitSource(a.Ⴐ[18].nq, a.Ⴐ[18].Ⴄ);
                    currFirstColumnPixels = new BitSource(a.Ⴐ[22].nq, a.Ⴐ[22].Ⴄ);
                }
            }

            // Strict comparison means a tie keeps the lower-indexed mode.
            for (BandType patternIdx = BandType.Intra16x16; (int)patternIdx <= 3; patternIdx = (BandType)((int)patternIdx + 1)) {
                if (tempDifference > SAD[(int)patternIdx]) {
                    tempDifference = SAD[(int)patternIdx];
                    minSAD = patternIdx;
                }
            }

            a.mj.lf[a.mj.lg].Ⴓ.Ⴄ = minSAD;
            return tempDifference;
        }
    }
}
