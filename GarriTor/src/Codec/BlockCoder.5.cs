/*
 * Searches for a full-pel motion vector with a hexagon pattern and prices sub-pel candidates. Each
 * candidate's cost is a rate term plus a distortion from a CostFunction. The rate term adds two
 * mvCost lookups, scales them by lambda and rounds by 256. RefineSearch prices one candidate
 * through ComputeSubpelCost and keeps the running best in ref arguments, so callers must seed
 * bestCost before the first call. FillTransformBlocks and FillTransformBlocksAlt fill a BlockState
 * table of halving-step offsets. The weighted helpers turn a vector-minus-predictor difference
 * into a rate from two cost tables.
 */
namespace Codec
{
    internal static partial class BlockCoder
    {
        internal static int EstimateRate(ref EncoderState state, double scale, int offset, int length, int flags)
        {
            return 0;
        }

        internal static int EstimateRateWithLambda(ref EncoderState state, double scale, int offset, int length, int flags, double lambda)
        {
            return 0;
        }

        public static void ResetContext(ref EncoderState state) {}

        public static void ResetBuffers(ref EncoderState state) {}

        internal static void ApplyUpdate(ref EncoderState state, ref ResidualData residual) {}

        internal static void ApplyDelta(ref EncoderState state, ref ResidualData residual) {}

        public static void InitContext(ref EncoderState state) {}

        internal static int ComputeSadCost(ref EncoderState state, ref ResidualData first, ref ResidualData second, ref ResidualData third)
        {
            return 0;
        }

        public static void InitializeTables() { }

        /// <summary>
        /// Takes the vector-minus-predictor difference of each component and halves it with an
        /// arithmetic shift. It adds that to the matching offset, looks up the two cost tables,
        /// scales the sum by weight and truncates by 128. Example: a table sum of 40 with weight 64
        /// gives 2560 &gt;&gt; 7 = 20.
        /// </summary>
        public static int WeightedPredictionTruncated(CharTable vector, CharTable predictor, int[][] costTables, int[] offsets, int weight)
        {
            return (costTables[0][offsets[0] + (vector.Ⴍ - predictor.Ⴍ >> 1)] + costTables[1][offsets[1] + (vector.Ⴗ - predictor.Ⴗ >> 1)]) * weight >> 7;
        }

        /// <summary>
        /// Builds a table with a zero entry first, then four axis offsets per step size from
        /// largest to smallest. Each entry's Ⴃ equals its Ⴍ times stride plus its Ⴗ, so the table
        /// can move through a buffer by one addition. The caller's nb must hold 1 + 4 * ႨႨ entries.
        /// </summary>
        public static void FillTransformBlocks(BlockState block, int stride)
        {
            int count = 0;
            // Shift binds looser than subtraction, so this is 1 << (ႨႨ - 1). When ႨႨ is 3, steps
            // 4, 2 and 1 produce 13 entries.
            int step = 1 << BitFlags.ႨႨ - 1;

            block.nb[count].Ⴄ.Ⴗ = 0;
            block.nb[count].Ⴄ.Ⴍ = 0;
            block.nb[count].Ⴃ = 0;
            count++;

            // Halving ends the loop after step 1, because 1 / 2 is 0.
            while (step > 0)
            {
                block.nb[count].Ⴄ.Ⴗ = 0;
                block.nb[count].Ⴄ.Ⴍ = (short)(-step);
                block.nb[count].Ⴃ = -step * stride;
                count++;

                block.nb[count].Ⴄ.Ⴗ = 0;
                block.nb[count].Ⴄ.Ⴍ = (short)step;
                block.nb[count].Ⴃ = step * stride;
                count++;

                block.nb[count].Ⴄ.Ⴗ = (short)(-step);
                block.nb[count].Ⴄ.Ⴍ = 0;
                block.nb[count].Ⴃ = -step;
                count++;

                block.nb[count].Ⴄ.Ⴗ = (short)step;
                block.nb[count].Ⴄ.Ⴍ = 0;
                block.nb[count].Ⴃ = step;
                count++;

                step /= 2;
            }

            // nc is the number of filled entries and nd is the number of offsets per step size,
            // which is four here.
            block.nc = count;
            block.nd = 4;
        }

        /// <summary>
        /// Same layout as FillTransformBlocks, but each step size adds the four diagonals after the
        /// four axis offsets. That gives 1 + 8 * ႨႨ entries, with nd set to 8.
        /// </summary>
        public static void FillTransformBlocksAlt(BlockState block, int stride)
        {
            int count = 0;
            int step = 1 << BitFlags.ႨႨ - 1;

            block.nb[count].Ⴄ.Ⴗ = 0;
            block.nb[count].Ⴄ.Ⴍ = 0;
            block.nb[count].Ⴃ = 0;
            count++;

            while (step > 0)
            {
                block.nb[count].Ⴄ.Ⴗ = 0;
                block.nb[count].Ⴄ.Ⴍ = (short)(-step);
                block.nb[count].Ⴃ = -step * stride;
                count++;

                block.nb[count].Ⴄ.Ⴗ = 0;
                block.nb[count].Ⴄ.Ⴍ = (short)step;
                block.nb[count].Ⴃ = step * stride;
                count++;

                block.nb[count].Ⴄ.Ⴗ = (short)(-step);
                block.nb[count].Ⴄ.Ⴍ = 0;
                block.nb[count].Ⴃ = -step;
                count++;

                block.nb[count].Ⴄ.Ⴗ = (short)step;
                block.nb[count].Ⴄ.Ⴍ = 0;
                block.nb[count].Ⴃ = step;
                count++;

                // Diagonal offsets keep the same rule: Ⴃ equals Ⴍ times stride plus Ⴗ, for example
                // -step * stride - step here.
                block.nb[count].Ⴄ.Ⴗ = (short)(-step);
                block.nb[count].Ⴄ.Ⴍ = (short)(-step);
                block.nb[count].Ⴃ = -step * stride - step;
                count++;

                block.nb[count].Ⴄ.Ⴗ = (short)step;
                block.nb[count].Ⴄ.Ⴍ = (short)(-step);
                block.nb[count].Ⴃ = -step * stride + step;
                count++;

                block.nb[count].Ⴄ.Ⴗ = (short)(-step);
                block.nb[count].Ⴄ.Ⴍ = (short)step;
                block.nb[count].Ⴃ = step * stride - step;
                count++;

                block.nb[count].Ⴄ.Ⴗ = (short)step;
                block.nb[count].Ⴄ.Ⴍ = (short)step;
                block.nb[count].Ⴃ = step * stride + step;
                count++;

                step /= 2;
            }

            block.nc = count;
            block.nd = 8;
        }

        /// <summary>
        /// Runs in three stages. First it tests a six-point hexagon around the clamped predictor.
        /// Then, while the center keeps moving, it tests three points chosen by the last winning
        /// direction. Last, one pass over the eight neighbours of the final center. Candidates
        /// outside the block bounds are skipped, so the result stays inside them. The result is in
        /// full-pel units, and the return value is the distortion recomputed with Ⴗ plus the rate.
        /// </summary>
        public static int SearchMotionVector(BlockState block, BlockContext context, BlockSize reference, CharTable predicted, CharTable result, int searchParameter, int lambda, ref int searchState, CostFunction costFunction, int[][] mvCost, int[][] auxiliaryTables)
        {
            CharTable[] hexagon = new CharTable[6];
            hexagon[0] = new CharTable(-1, -2);
            hexagon[1] = new CharTable(1, -2);
            hexagon[2] = new CharTable(2, 0);
            hexagon[3] = new CharTable(1, 2);
            hexagon[4] = new CharTable(-1, 2);
            hexagon[5] = new CharTable(-2, 0);

            CharTable[] square = new CharTable[8];
            square[0] = new CharTable(-1, -1);
            square[1] = new CharTable(-1, 0);
            square[2] = new CharTable(-1, 1);
            square[3] = new CharTable(0, -1);
            square[4] = new CharTable(0, 1);
            square[5] = new CharTable(1, -1);
            square[6] = new CharTable(1, 0);
            square[7] = new CharTable(1, 1);

            BitReader source = new BitReader(context.Ⴓ, context.nz);
            int sourceStride = context.oa;
            int predRow = predicted.Ⴍ;
            int predColumn = predicted.Ⴗ;
            int bestRow = predRow >> 3;
            int bestColumn = predColumn >> 3;

            // The first evaluation has no better cost to compare with, so it starts from
            // int.MaxValue.
            uint cost = 2147483647u;
            int bestIndex = -1;

            // Clamps the full-pel start point into the column range ႳႤ..ႳႣ and the row range
            // ႳႷ..ႳႥ, so the first evaluated position is always legal.
            if (bestColumn < block.ႳႤ)
            {
                bestColumn = block.ႳႤ;
            }

            if (bestColumn > block.ႳႣ)
            {
                bestColumn = block.ႳႣ;
            }

            if (bestRow < block.ႳႷ)
            {
                bestRow = block.ႳႷ;
            }

            if (bestRow > block.ႳႥ)
            {
                bestRow = block.ႳႥ;
            }

            // The predictor arrives in eighth-pel units. Full-pel positions come from >> 3 above,
            // and >> 1 here turns it into quarter-pel units so it can be compared with candidate
            // << 2. mvCost holds the zero difference at index 1024, so 1024 is taken off here.
            // Example: predicted row 20 gives full-pel row 2 and quarter-pel 10. Candidate row 3
            // then reads mvCost[0][12 - 10 + 1024] = mvCost[0][1026], and row 1 reads 1018.
            predRow = (predRow >> 1) - 1024;
            predColumn = (predColumn >> 1) - 1024;

            // Rate term: (sum * lambda + 128) >> 8 rounds to nearest. Example: a table sum of 50
            // with lambda 64 gives (3200 + 128) >> 8 = 13. The distortion is then added.
            uint bestCost = (uint)(((mvCost[0][(bestRow << 2) - predRow] + mvCost[1][(bestColumn << 2) - predColumn]) * lambda + 128 >> 8) + costFunction.Ⴐ(new BitReader(source), sourceStride, new BitReader(reference.lg, reference.lh + bestRow * reference.Ⴈ + bestColumn), reference.Ⴈ, (int)cost));

            int centerRow = bestRow;
            int centerColumn = bestColumn;
            // Ties keep the earlier point because only a strictly lower cost replaces the best.
            // bestIndex records which hexagon vertex won.
            for (int index = 0; index < 6; index++)
            {
                int row = centerRow + hexagon[index].Ⴍ;
                int column = centerColumn + hexagon[index].Ⴗ;
                if (column < block.ႳႤ || column > block.ႳႣ || row < block.ႳႷ || row > block.ႳႥ)
                {
                    continue;
                }

                cost = (uint)(((mvCost[0][(row << 2) - predRow] + mvCost[1][(column << 2) - predColumn]) * lambda + 128 >> 8) + costFunction.Ⴐ(new BitReader(source), sourceStride, new BitReader(reference.lg, reference.lh + row * reference.Ⴈ + column), reference.Ⴈ, (int)bestCost));
                if (cost < bestCost)
                {
                    bestCost = cost;
                    bestRow = row;
                    bestColumn = column;
                    bestIndex = index;
                }
            }

            // The extension runs only if some hexagon point won, and that win also set bestIndex.
            // So the initial -1 is never used as a CodeTables index.
            if (centerRow != bestRow || centerColumn != bestColumn)
            {
                int iteration = 1;
                while (true)
                {
                    centerRow = bestRow;
                    centerColumn = bestColumn;
                    int direction = bestIndex;
                    for (int index = 0; index < 3; index++)
                    {
                        int row = centerRow + CodeTables[direction][index].Ⴍ;
                        int column = centerColumn + CodeTables[direction][index].Ⴗ;
                        if (column < block.ႳႤ || column > block.ႳႣ || row < block.ႳႷ || row > block.ႳႥ)
                        {
                            continue;
                        }

                        cost = (uint)(((mvCost[0][(row << 2) - predRow] + mvCost[1][(column << 2) - predColumn]) * lambda + 128 >> 8) + costFunction.Ⴐ(source, sourceStride, new BitReader(reference.lg, reference.lh + row * reference.Ⴈ + column), reference.Ⴈ, (int)bestCost));
                        if (cost < bestCost)
                        {
                            bestCost = cost;
                            bestRow = row;
                            bestColumn = column;
                            // Maps the next direction to (direction + 5 + index) mod 6. From
                            // direction 0, indexes 0, 1 and 2 give 5, 0 and 1. From direction 5,
                            // index 2 gives 12, which becomes 0.
                            bestIndex = direction + 5 + index;
                            if (bestIndex >= 12)
                            {
                                bestIndex -= 12;
                            }
                            else if (bestIndex >= 6)
                            {
                                bestIndex -= 6;
                            }
                        }
                    }

                    if (centerRow == bestRow && centerColumn == bestColumn)
                    {
                        break;
                    }

                    iteration++;
                    // Limits the extension to 126 passes even if the cost keeps falling.
                    if (iteration >= 127)
                    {
                        break;
                    }
                }
            }

            centerRow = bestRow;
            centerColumn = bestColumn;
            // The final 3x3 pass checks the neighbours that the hexagon steps, which move two
            // columns at a time, can skip.
            for (int index = 0; index < 8; index++)
            {
                int row = centerRow + square[index].Ⴍ;
                int column = centerColumn + square[index].Ⴗ;
                if (column < block.ႳႤ || column > block.ႳႣ || row < block.ႳႷ || row > block.ႳႥ)
                {
                    continue;
                }

                cost = (uint)(((mvCost[0][(row << 2) - predRow] + mvCost[1][(column << 2) - predColumn]) * lambda + 128 >> 8) + costFunction.Ⴐ(new BitReader(source), sourceStride, new BitReader(reference.lg, reference.lh + row * reference.Ⴈ + column), reference.Ⴈ, (int)bestCost));
                if (cost < bestCost)
                {
                    bestCost = cost;
                    bestRow = row;
                    bestColumn = column;
                }
            }

            result.Ⴍ = (short)bestRow;
            result.Ⴗ = (short)bestColumn;
            return (int)(costFunction.Ⴗ(new BitReader(source), sourceStride, new BitReader(reference.lg, reference.lh + bestRow * reference.Ⴈ + bestColumn), reference.Ⴈ, ref cost) + ((mvCost[0][(bestRow << 2) - predRow] + mvCost[1][(bestColumn << 2) - predColumn]) * lambda + 128 >> 8));
        }

        /// <summary>
        /// Fills 256 entries from SineTables.Ⴃ, with the first argument stepping by 16 from 0 to
        /// 4080.
        /// </summary>
        public static void InitializeLookup()
        {
            for (int index = 0; index < 256; index++)
            {
                LookupTable[index] = (int)SineTables.Ⴃ(index * 16, 'Ȇ', 'Ȓ');
            }
        }

        /// <summary>
        /// Same lookup as WeightedPredictionTruncated, but it rounds to nearest with a divide by
        /// 256. Example: a table sum of 40 with weight 64 gives (2560 + 128) &gt;&gt; 8 = 10.
        /// </summary>
        public static int WeightedPredictionRounded(CharTable vector, CharTable predictor, int[][] costTables, int[] offsets, int weight)
        {
            return (costTables[0][offsets[0] + (vector.Ⴍ - predictor.Ⴍ >> 1)] + costTables[1][offsets[1] + (vector.Ⴗ - predictor.Ⴗ >> 1)]) * weight + 128 >> 8;
        }

        /// <summary>
        /// Unweighted form: the two table values are summed, then rounded by 256. Example: a sum of
        /// 300 gives 428 &gt;&gt; 8 = 1.
        /// </summary>
        internal static int AveragePrediction(CharTable vector, CharTable predictor, int[][] costTables, int[] offsets)
        {
            return costTables[0][offsets[0] + (vector.Ⴍ - predictor.Ⴍ >> 1)] + costTables[1][offsets[1] + (vector.Ⴗ - predictor.Ⴗ >> 1)] + 128 >> 8;
        }

        /// <summary>
        /// Prices one candidate and keeps bestCost, bestRow and bestColumn when it is strictly
        /// cheaper. cost always receives the candidate's own price, so callers can compare
        /// neighbouring candidates afterwards.
        /// </summary>
        internal static void RefineSearch(ref uint cost, int row, int column, ref uint bestCost, ref int bestRow, ref int bestColumn, int minColumn, int maxColumn, int minRow, int maxRow, BlockContext context, BlockSize reference, int lambda, CostFunction costFunction, int[][] mvCost, int[] predictor, int predRow, int predColumn, BitReader source, ref uint scratch)
        {
            // Out-of-range candidates get the BitstreamLimits.bzo value instead of a price and
            // never touch the best values.
            if (column < minColumn || column > maxColumn || row < minRow || row > maxRow)
            {
                cost = (uint)BitstreamLimits.bzo;
                return;
            }

            uint candidate;
            cost = candidate = ComputeSubpelCost(row, column, context, reference, lambda, costFunction, mvCost, predictor, predRow, predColumn, source, ref scratch);
            // Equal costs leave the earlier best unchanged.
            if (candidate >= bestCost)
            {
                return;
            }

            bestCost = cost;
            bestRow = row;
            bestColumn = column;
        }

        /// <summary>
        /// row and column carry two fractional bits. The rate indexes mvCost by predictor plus the
        /// candidate's distance from predRow and predColumn, rounded by 256 the same way as the
        /// full-pel search.
        /// </summary>
        internal static uint ComputeSubpelCost(int row, int column, BlockContext context, BlockSize reference, int lambda, CostFunction costFunction, int[][] mvCost, int[] predictor, int predRow, int predColumn, BitReader source, ref uint scratch)
        {
            uint rate = (uint)((mvCost[0][predictor[0] + row - predRow] + mvCost[1][predictor[1] + column - predColumn]) * lambda + 128 >> 8);
            // The integer part (>> 2) picks the reference position, and the two-bit fraction is
            // doubled before being passed to Ⴅ. Example: row 13 gives full row 3 and fraction 1,
            // which is passed as 2.
            uint distortion = costFunction.Ⴅ(new BitReader(reference.lg, reference.lh + (row >> 2) * reference.Ⴈ + (column >> 2)), reference.Ⴈ, (column & 3) << 1, (row & 3) << 1, source, context.oa, ref scratch);
            return rate + distortion;
        }
    }
}
