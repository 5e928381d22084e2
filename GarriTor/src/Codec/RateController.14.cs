/*
 * Searches and scores block choices for one macroblock and picks a chroma mode by squared error.
 * SearchMacroblock walks 16 blocks in index order and calls SearchBestMatch for each. It adds up a
 * rounded score, a bit cost and a distortion, and stops early once distortion passes the caller's
 * budget. SelectChromaMode sums the squared error of four 8x8 predictors over two planes, keeps
 * the smallest and stores its mode.
 */
namespace Codec
{
    internal static partial class RateController
    {
        /// <summary>
        /// Returns the accumulated score. On success, bits receives the total cost and budget
        /// receives the summed distortion. An early exit leaves bits unchanged and sets budget to
        /// int.MaxValue.
        /// </summary>
        public static int SearchMacroblock(TrackState track, DecoderContext decoder, ref int bits, ref int budget)
        {
            var frame = decoder.Ⴓ;
            int cost = decoder.nh[(int)frame.lq][4];
            // The shift applies after the addition, so this is (128 + cost * ႷႨ) >> 8, a rounded
            // divide by 256; with cost 10 and ႷႨ 100 it gives 1128 >> 8 = 4.
            int total = 128 + cost * decoder.ႷႨ >> 8;
            int distortion = 0;

            var firstBuffer = new ReferenceBuffer();
            var secondBuffer = new ReferenceBuffer();
            firstBuffer.Ⴜ(decoder.Ⴓ.lt[decoder.Ⴓ.Ⴈ]);
            secondBuffer.Ⴜ(decoder.Ⴓ.lu[decoder.Ⴓ.Ⴜ]);

            sbyte[] firstTable = firstBuffer.Ⴃ as sbyte[];
            sbyte[] secondTable = secondBuffer.Ⴃ as sbyte[];
            BitPacker.ႣႭ(frame);

            // Each block i gets the two BitPacker lookups for that index, taken after earlier
            // blocks' chosen values have been stored.
            for (int i = 0; i < 16; i++)
            {
                var macroblocks = frame.lo;
                int index = frame.Ⴃ;
                int stride = frame.lp;

                BlockData left = BitPacker.Ⴅ(macroblocks, index, i, stride).Ⴐ;
                BlockData top = BitPacker.ႰႤ(macroblocks, index, i).Ⴐ;

                BlockData best = BlockData.ႣႰ;
                int blockBits = 0;
                int blockDistortion = 0;
                // The return value of SearchBestMatch goes into total, while the block's own cost
                // and distortion come back through blockBits and blockDistortion; the per-block
                // RateLimits entries ou[i] and ot[i] go with the two tables.
                total += SearchBestMatch(track, decoder, decoder.mt[i], frame.lk[i], ref best,
                    left, top, firstTable, (int)RateLimits.ou[i],
                    secondTable, (int)RateLimits.ot[i], ref blockBits, ref blockDistortion);

                cost += blockBits;
                distortion += blockDistortion;

                BlockReference block = macroblocks[index].Ⴐ[i];
                // The chosen value is written to frame.lk[i] and to the macroblock's block array
                // before the budget check, so it is stored even when this block triggers the exit.
                frame.lk[i].lh.Ⴐ = best;
                block.Ⴐ = best;

                // The running sum is tested, so a budget of 500 with block distortions 200, 250
                // and 100 exits after the third block.
                if (distortion > budget)
                {
                    // All 16 entries of frame.lk are reset here, not only the blocks already
                    // visited.
                    for (int j = 0; j < 16; j++)
                    {
                        frame.lk[j].lh.kr.ႤႨ(0);
                    }
                    budget = NumericBounds.IntMaxValue;
                    return total;
                }
            }

            bits = cost;
            budget = distortion;
            return total;
        }

        /// <summary>
        /// Returns the smallest summed error among the modes examined and writes the matching mode
        /// into the current macroblock entry.
        /// </summary>
        public static int SelectChromaMode(DecoderContext decoder)
        {
            int bestError = NumericBounds.IntMaxValue;
            var frame = decoder.Ⴓ;

            // The above references use the negated so as their offset, and corner comes from index
            // -1 of each.
            var above = new HandleRef(frame.ln.sq, -frame.ln.so);
            var aboveSecond = new HandleRef(frame.ln.ss, -frame.ln.so);
            var source = new HandleRef(decoder.mt[16].nv, decoder.mt[16].nw);
            var sourceSecond = new HandleRef(decoder.mt[20].nv, decoder.mt[20].nw);
            int stride = decoder.mt[16].nx;

            var left = new byte[8];
            var leftSecond = new byte[8];
            byte corner = above.ႠႷ(-1);
            byte cornerSecond = aboveSecond.ႠႷ(-1);

            int sum = 0;
            int sumSecond = 0;
            var errors = new int[4];
            BlockIndex bestMode = BlockIndex.Ⴀ;

            for (int y = 0; y < 8; y++)
            {
                // Left samples are read at index y * so - 1, one position before each row's start.
                left[y] = frame.ln.sq.ႠႷ(y * frame.ln.so - 1);
                leftSecond[y] = frame.ln.ss.ႠႷ(y * frame.ln.so - 1);
            }

            // With neither edge flag set, the DC prediction stays 128.
            int dcValue = 128;
            int dcValueSecond = 128;
            if (frame.lr != 0 || frame.ls != 0)
            {
                int shift = 2;
                if (frame.lr != 0)
                {
                    for (int x = 0; x < 8; x++)
                    {
                        sum += above.ႠႷ(x);
                        sumSecond += aboveSecond.ႠႷ(x);
                    }
                    shift++;
                }
                if (frame.ls != 0)
                {
                    for (int y = 0; y < 8; y++)
                    {
                        sum += left[y];
                        sumSecond += leftSecond[y];
                    }
                    shift++;
                }
                // shift is 2 plus one per available edge, so 8 or 16 summed samples are divided
                // with rounding; both edges with sum 1000 give (1000 + 8) >> 4 = 63.
                dcValue = (sum + (1 << (shift - 1))) >> shift;
                dcValueSecond = (sumSecond + (1 << (shift - 1))) >> shift;
            }

            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    // Mode 3 predicts left + above - corner, clamped to 0..255; 250 + 240 - 200 =
                    // 290 becomes 255.
                    int predicted = left[y] + above.ႠႷ(x) - corner;
                    int predictedSecond = leftSecond[y] + aboveSecond.ႠႷ(x) - cornerSecond;
                    int pixel = source.ႠႷ(x);
                    int pixelSecond = sourceSecond.ႠႷ(x);

                    if (predicted < 0)
                    {
                        predicted = 0;
                    }
                    if (predicted > 255)
                    {
                        predicted = 255;
                    }
                    if (predictedSecond < 0)
                    {
                        predictedSecond = 0;
                    }
                    if (predictedSecond > 255)
                    {
                        predictedSecond = 255;
                    }

                    // Each errors slot adds squared differences from both planes: slot 0 against
                    // the DC value, 1 against above, 2 against left and 3 against the clamped
                    // gradient; the largest possible, 2 * 64 * 255 * 255 = 8,323,200, fits in int.
                    int diff = pixel - dcValue;
                    errors[0] += diff * diff;
                    diff = pixelSecond - dcValueSecond;
                    errors[0] += diff * diff;

                    diff = pixel - above.ႠႷ(x);
                    errors[1] += diff * diff;
                    diff = pixelSecond - aboveSecond.ႠႷ(x);
                    errors[1] += diff * diff;

                    diff = pixel - left[y];
                    errors[2] += diff * diff;
                    diff = pixelSecond - leftSecond[y];
                    errors[2] += diff * diff;

                    diff = pixel - predicted;
                    errors[3] += diff * diff;
                    diff = pixelSecond - predictedSecond;
                    errors[3] += diff * diff;
                }
                // Both source references move on by stride after each row, so x indexes within the
                // current row.
                source += stride;
                sourceSecond += stride;
            }

            // The strict comparison keeps the earlier mode on a tie, and the int.MaxValue start
            // lets the first examined mode always be taken.
            for (BlockIndex mode = BlockIndex.Ⴅ; (int)mode <= 3; mode++)
            {
                if (bestError > errors[(int)mode])
                {
                    bestError = errors[(int)mode];
                    bestMode = mode;
                }
            }

            frame.lo[frame.Ⴃ].Ⴅ.Ⴄ = bestMode;
            return bestError;
        }
    }
}
