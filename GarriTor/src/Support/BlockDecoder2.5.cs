/*
 * Integer and sub-position block matching. BuildCandidates and BuildCandidatesMirror fill a
 * frame's candidate offset list. SearchBestMatch searches a clamped window for the block position
 * with the lowest cost, in three stages: a hexagon around the prediction, a directional walk, then
 * an eight-neighbour square. Every cost is a vector term, the two cost-table entries for the
 * offset from the prediction scaled by lambda, plus a match term from the metrics object.
 * RefineSubPelSearch and ComputeMatchCost score quarter-unit positions in the same way, keeping a
 * running best in caller-owned variables.
 */
namespace Support
{
    internal static partial class BlockDecoder2
    {
        internal static int UpdateSyncSampleTable(ref DecoderState state, double rate, int count, int index, int flags, double scale)
        {
            int result = 0;
            return result;
        }

        public static void ResetContext(ref DecoderState state)
        {
        }

        public static void FlushContext(ref DecoderState state)
        {
        }

        internal static void LoadState(ref DecoderState state, ref Coefficients coefficients)
        {
        }

        internal static void StoreState(ref DecoderState state, ref Coefficients coefficients)
        {
        }

        public static void ClearContext(ref DecoderState state)
        {
        }

        internal static int EvaluateCost(ref DecoderState state, ref Coefficients first, ref Coefficients second, ref Coefficients third)
        {
            return 0;
        }

        public static void ResetState()
        {
        }

        /// <summary>
        /// Each component difference is halved with an arithmetic shift, so odd negatives floor (-5
        /// gives -3), and added to that table's center. The table sum times lambda is then
        /// truncated by 128. A sum of 3 with lambda 100 gives 300 &gt;&gt; 7 = 2.
        /// </summary>
        public static int ComputeWeightedSum(BlockSize a, BlockSize b, int[][] costTables, int[] centers, int lambda)
        {
            return (costTables[0][centers[0] + (a.Ⴓ - b.Ⴓ >> 1)] + costTables[1][centers[1] + (a.Ⴅ - b.Ⴅ >> 1)]) * lambda >> 7;
        }

        public static void BuildCandidates(FrameInfo frame, int stride)
        {
            int count = 0;
            // The subtraction binds before the shift, so step is 1 << (ႥႥ - 1). The loop then runs
            // once per halving down to 1, ႥႥ times in all.
            int step = 1 << BitLayout.ႥႥ - 1;
            // Entry 0 is always the zero vector with zero offset, ahead of the rings.
            frame.ml[count].Ⴍ.Ⴅ = 0;
            frame.ml[count].Ⴍ.Ⴓ = 0;
            frame.ml[count].Ⴓ = 0;
            count++;
            while (step > 0)
            {
                // Each ring adds row -step, row +step, column -step and column +step. Ⴓ on the
                // entry is the linear offset row * stride + column.
                frame.ml[count].Ⴍ.Ⴅ = 0;
                frame.ml[count].Ⴍ.Ⴓ = (short)(-step);
                frame.ml[count].Ⴓ = -step * stride;
                count++;
                frame.ml[count].Ⴍ.Ⴅ = 0;
                frame.ml[count].Ⴍ.Ⴓ = (short)step;
                frame.ml[count].Ⴓ = step * stride;
                count++;
                frame.ml[count].Ⴍ.Ⴅ = (short)(-step);
                frame.ml[count].Ⴍ.Ⴓ = 0;
                frame.ml[count].Ⴓ = -step;
                count++;
                frame.ml[count].Ⴍ.Ⴅ = (short)step;
                frame.ml[count].Ⴍ.Ⴓ = 0;
                frame.ml[count].Ⴓ = step;
                count++;
                step /= 2;
            }
            // mm counts all entries, 1 + 4 * ႥႥ (13 when ႥႥ is 3), and ml must hold that many. mn
            // records the four entries per ring.
            frame.mm = count;
            frame.mn = 4;
        }

        /// <summary>
        /// Same layout as BuildCandidates, but each ring has eight entries: the four axis steps
        /// followed by the four diagonals.
        /// </summary>
        public static void BuildCandidatesMirror(FrameInfo frame, int stride)
        {
            int count = 0;
            int step = 1 << BitLayout.ႥႥ - 1;
            frame.ml[count].Ⴍ.Ⴅ = 0;
            frame.ml[count].Ⴍ.Ⴓ = 0;
            frame.ml[count].Ⴓ = 0;
            count++;
            while (step > 0)
            {
                frame.ml[count].Ⴍ.Ⴅ = 0;
                frame.ml[count].Ⴍ.Ⴓ = (short)(-step);
                frame.ml[count].Ⴓ = -step * stride;
                count++;
                frame.ml[count].Ⴍ.Ⴅ = 0;
                frame.ml[count].Ⴍ.Ⴓ = (short)step;
                frame.ml[count].Ⴓ = step * stride;
                count++;
                frame.ml[count].Ⴍ.Ⴅ = (short)(-step);
                frame.ml[count].Ⴍ.Ⴓ = 0;
                frame.ml[count].Ⴓ = -step;
                count++;
                frame.ml[count].Ⴍ.Ⴅ = (short)step;
                frame.ml[count].Ⴍ.Ⴓ = 0;
                frame.ml[count].Ⴓ = step;
                count++;
                // Diagonal offsets combine both parts. For step 2 and stride 64, the up-left entry
                // is -2 * 64 - 2 = -130.
                frame.ml[count].Ⴍ.Ⴅ = (short)(-step);
                frame.ml[count].Ⴍ.Ⴓ = (short)(-step);
                frame.ml[count].Ⴓ = -step * stride - step;
                count++;
                frame.ml[count].Ⴍ.Ⴅ = (short)step;
                frame.ml[count].Ⴍ.Ⴓ = (short)(-step);
                frame.ml[count].Ⴓ = -step * stride + step;
                count++;
                frame.ml[count].Ⴍ.Ⴅ = (short)(-step);
                frame.ml[count].Ⴍ.Ⴓ = (short)step;
                frame.ml[count].Ⴓ = step * stride - step;
                count++;
                frame.ml[count].Ⴍ.Ⴅ = (short)step;
                frame.ml[count].Ⴍ.Ⴓ = (short)step;
                frame.ml[count].Ⴓ = step * stride + step;
                count++;
                step /= 2;
            }
            // Here mm is 1 + 8 * ႥႥ (25 when ႥႥ is 3), and mn records eight entries per ring.
            frame.mm = count;
            frame.mn = 8;
        }

        /// <summary>
        /// Returns the Body match term at the chosen whole position plus its rounded vector cost. Ⴓ
        /// is used as the row and Ⴅ as the column, and the position is written into best's fields.
        /// Header gets the running best as its last argument. Each plane position is plane.kt + row
        /// * plane.Ⴗ + column, so plane.Ⴗ acts as the row pitch.
        /// </summary>
        public static int SearchBestMatch(FrameInfo frame, ObjectFactory reference, CharTables plane, BlockSize predicted, BlockSize best, int blockIndex, int lambda, ref int searchCount, SocketEventHelper metrics, int[][] costTables, int[][] auxTables)
        {
            BlockSize[] hexagon = new BlockSize[] { new BlockSize(-1, -2), new BlockSize(1, -2), new BlockSize(2, 0), new BlockSize(1, 2), new BlockSize(-1, 2), new BlockSize(-2, 0) };
            BlockSize[] square = new BlockSize[] { new BlockSize(-1, -1), new BlockSize(-1, 0), new BlockSize(-1, 1), new BlockSize(0, -1), new BlockSize(0, 1), new BlockSize(1, -1), new BlockSize(1, 0), new BlockSize(1, 1) };
            Point origin = new Point(reference.nl, reference.nm);
            int referenceStride = reference.nn;
            int predRow = predicted.Ⴓ;
            int predColumn = predicted.Ⴅ;
            // predicted is held at eight times whole-position resolution. >> 3 gives the starting
            // whole position, and >> 1 below gives quarter units.
            int bestRow = predRow >> 3;
            int bestColumn = predColumn >> 3;
            uint cost = 2147483647u;
            int direction = -1;
            // The start is clamped into the window [ႥႭ, ႥႤ] for columns and [ႥႣ, ႥႨ] for rows.
            // Every later candidate outside it is skipped, so the cost tables must cover 4 * row -
            // predRow across that whole window.
            if (bestColumn < frame.ႥႭ)
            {
                bestColumn = frame.ႥႭ;
            }
            if (bestColumn > frame.ႥႤ)
            {
                bestColumn = frame.ႥႤ;
            }
            if (bestRow < frame.ႥႣ)
            {
                bestRow = frame.ႥႣ;
            }
            if (bestRow > frame.ႥႨ)
            {
                bestRow = frame.ႥႨ;
            }
            predRow = (predRow >> 1) - 1024;
            predColumn = (predColumn >> 1) - 1024;
            // predRow/predColumn are now in the same units as row << 2, less the 1024 at which the
            // cost tables hold the zero difference, so each table index is the offset from the
            // prediction plus 1024. Example: predicted.Ⴓ = 37 gives bestRow 4 and predRow
            // 18 - 1024, so the index is 16 - 18 + 1024 = 1022. The vector cost rounds: a table sum
            // of 3 with lambda 100 gives (300 + 128) >> 8 = 1.
            uint bestCost = (uint)(((costTables[0][(bestRow << 2) - predRow] + costTables[1][(bestColumn << 2) - predColumn]) * lambda + 128 >> 8) + metrics.Header(new Point(origin), referenceStride, new Point(plane.ks, plane.kt + bestRow * plane.Ⴗ + bestColumn), plane.Ⴗ, (int)cost));

            int centerRow = bestRow;
            int centerColumn = bestColumn;
            // First stage: the six hexagon points at distance two around the start. direction
            // keeps the index of the last point that strictly lowered the cost, so ties keep the
            // earlier point.
            for (int index = 0; index < 6; index++)
            {
                int row = centerRow + hexagon[index].Ⴓ;
                int column = centerColumn + hexagon[index].Ⴅ;
                if (column < frame.ႥႭ || column > frame.ႥႤ || row < frame.ႥႣ || row > frame.ႥႨ)
                {
                    continue;
                }
                cost = (uint)(((costTables[0][(row << 2) - predRow] + costTables[1][(column << 2) - predColumn]) * lambda + 128 >> 8) + metrics.Header(new Point(origin), referenceStride, new Point(plane.ks, plane.kt + row * plane.Ⴗ + column), plane.Ⴗ, (int)bestCost));
                if (cost < bestCost)
                {
                    bestCost = cost;
                    bestRow = row;
                    bestColumn = column;
                    direction = index;
                }
            }

            // Every hexagon offset is nonzero, so a moved best means direction was set to 0..5.
            // The walk therefore never reads BlockTable[-1].
            if (centerRow != bestRow || centerColumn != bestColumn)
            {
                // Each step tests the three BlockTable points for the last direction. The cap
                // bounds the walk at 126 steps even if costs keep falling.
                for (int step = 1; step < 127; step++)
                {
                    centerRow = bestRow;
                    centerColumn = bestColumn;
                    int previous = direction;
                    for (int index = 0; index < 3; index++)
                    {
                        int row = centerRow + BlockTable[previous][index].Ⴓ;
                        int column = centerColumn + BlockTable[previous][index].Ⴅ;
                        if (column < frame.ႥႭ || column > frame.ႥႤ || row < frame.ႥႣ || row > frame.ႥႨ)
                        {
                            continue;
                        }
                        cost = (uint)(((costTables[0][(row << 2) - predRow] + costTables[1][(column << 2) - predColumn]) * lambda + 128 >> 8) + metrics.Header(new Point(origin), referenceStride, new Point(plane.ks, plane.kt + row * plane.Ⴗ + column), plane.Ⴗ, (int)bestCost));
                        if (cost < bestCost)
                        {
                            bestCost = cost;
                            bestRow = row;
                            bestColumn = column;
                            // previous + 5 + index lies in 5..12, and the wrap below reduces it
                            // into 0..5.
                            direction = previous + 5 + index;
                        }
                    }
                    // The direction is wrapped whenever the best point moved. When neither row nor
                    // column changed, no point won and the walk stops.
                    if (centerRow != bestRow || centerColumn != bestColumn)
                    {
                        // The result equals (previous + index - 1) mod 6. For example, previous 3
                        // with index 2 gives 10, then 4. Previous 5 with index 2 gives 12, then 0.
                        if (direction >= 12)
                        {
                            direction -= 12;
                        }
                        if (direction >= 6)
                        {
                            direction -= 6;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Last stage: the eight direct neighbours of the walk's result, with no direction
            // tracking.
            centerRow = bestRow;
            centerColumn = bestColumn;
            for (int index = 0; index < 8; index++)
            {
                int row = centerRow + square[index].Ⴓ;
                int column = centerColumn + square[index].Ⴅ;
                if (column < frame.ႥႭ || column > frame.ႥႤ || row < frame.ႥႣ || row > frame.ႥႨ)
                {
                    continue;
                }
                cost = (uint)(((costTables[0][(row << 2) - predRow] + costTables[1][(column << 2) - predColumn]) * lambda + 128 >> 8) + metrics.Header(new Point(origin), referenceStride, new Point(plane.ks, plane.kt + row * plane.Ⴗ + column), plane.Ⴗ, (int)bestCost));
                if (cost < bestCost)
                {
                    bestCost = cost;
                    bestRow = row;
                    bestColumn = column;
                }
            }

            best.Ⴓ = (short)bestRow;
            best.Ⴅ = (short)bestColumn;
            // Body receives cost by reference. The return value is recomputed at the final
            // position rather than taken from bestCost.
            return (int)(metrics.Body(new Point(origin), referenceStride, new Point(plane.ks, plane.kt + bestRow * plane.Ⴗ + bestColumn), plane.Ⴗ, ref cost) + ((costTables[0][(bestRow << 2) - predRow] + costTables[1][(bestColumn << 2) - predColumn]) * lambda + 128 >> 8));
        }

        /// <summary>
        /// Fills 256 entries from EvaluateCurve at inputs 0, 16, ..., 4080, truncated to int.
        /// </summary>
        public static void InitLookupTable()
        {
            for (int index = 0; index < 256; index++)
            {
                LookupTable[index] = (int)NumericHelpers.EvaluateCurve(index * 16, '±', 178);
            }
        }

        /// <summary>
        /// Same as ComputeWeightedSum but rounded to nearest over 256. A table sum of 3 with lambda
        /// 100 gives (300 + 128) &gt;&gt; 8 = 1.
        /// </summary>
        public static int ComputeRoundedSum(BlockSize a, BlockSize b, int[][] costTables, int[] centers, int lambda)
        {
            return (costTables[0][centers[0] + (a.Ⴓ - b.Ⴓ >> 1)] + costTables[1][centers[1] + (a.Ⴅ - b.Ⴅ >> 1)]) * lambda + 128 >> 8;
        }

        /// <summary>
        /// No lambda here: the table sum is rounded over 256. A sum of 300 gives 428 &gt;&gt; 8 =
        /// 1.
        /// </summary>
        internal static int ComputeRoundedAverage(BlockSize a, BlockSize b, int[][] costTables, int[] centers)
        {
            return costTables[0][centers[0] + (a.Ⴓ - b.Ⴓ >> 1)] + costTables[1][centers[1] + (a.Ⴅ - b.Ⴅ >> 1)] + 128 >> 8;
        }

        /// <summary>
        /// Scores one candidate in quarter units against the same-unit window. A point outside the
        /// window gets the maximum cost and leaves the best unchanged. Otherwise the best is
        /// replaced only on a strictly lower cost, so the first of equal points wins.
        /// </summary>
        internal static void RefineSubPelSearch(ref uint cost, int row, int column, ref uint bestCost, ref int bestRow, ref int bestColumn, int minColumn, int maxColumn, int minRow, int maxRow, ObjectFactory reference, CharTables plane, int lambda, SocketEventHelper metrics, int[][] costTables, int[] centers, int predRow, int predColumn, Point source, ref uint scratch)
        {
            if (column < minColumn || column > maxColumn || row < minRow || row > maxRow)
            {
                cost = (uint)ConstantTable.MaxIntValue;
                return;
            }
            cost = ComputeMatchCost(row, column, reference, plane, lambda, metrics, costTables, centers, predRow, predColumn, source, ref scratch);
            if (cost < bestCost)
            {
                bestCost = cost;
                bestRow = row;
                bestColumn = column;
            }
        }

        /// <summary>
        /// Row and column are in quarter units. The vector term indexes each table at its center
        /// plus the unhalved difference from the prediction, rounded over 256 after lambda.
        /// </summary>
        internal static uint ComputeMatchCost(int row, int column, ObjectFactory reference, CharTables plane, int lambda, SocketEventHelper metrics, int[][] costTables, int[] centers, int predRow, int predColumn, Point source, ref uint scratch)
        {
            uint vectorCost = (uint)((costTables[0][centers[0] + row - predRow] + costTables[1][centers[1] + column - predColumn]) * lambda + 128 >> 8);
            // >> 2 and & 3 split a quarter-unit value into whole position and fraction, and they
            // floor correctly for negatives: -3 gives -1 and 1. The fraction is doubled, so
            // Trailer sees 0, 2, 4 or 6.
            uint matchCost = metrics.Trailer(new Point(plane.ks, plane.kt + (row >> 2) * plane.Ⴗ + (column >> 2)), plane.Ⴗ, (column & 3) << 1, (row & 3) << 1, source, reference.nn, ref scratch);
            return vectorCost + matchCost;
        }
    }
}
