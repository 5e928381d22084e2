namespace Codec
{
    internal static partial class ResidueDecoder
    {
        /// <summary>
        /// Combines two table lookups into a lambda-scaled motion-vector cost. Each axis difference
        /// between vector and predicted is halved with an arithmetic shift and added to that axis's
        /// table offset, so the offsets must leave room for negative differences.
        /// </summary>
        public static int BiPredictLuma(BlockState vector, BlockState predicted, int[][] costTables, int[] tableOffsets, int lambda)
        {
            int[] rowTable = costTables[0];
            int rowOffset = tableOffsets[0];
            short vectorY = vector.Y;
            short predictedY = predicted.Y;
            // Subtraction binds tighter than the shift, so the difference is halved first. For Y
            // 10 against 4 the row index is rowOffset + 3, and a difference of -3 gives -2 because
            // the shift rounds toward negative. The scaled sum is truncated by 128 with no
            // rounding term, unlike PredictBlock.
            return (rowTable[rowOffset + (vectorY - predictedY >> 1)] + costTables[1][tableOffsets[1] + (vector.X - predicted.X >> 1)]) * lambda >> 7;
        }

        /// <summary>
        /// Fills SearchPoints with a center point followed by four axis points (up, down, left,
        /// right) for each step size. Each point holds its vector and the matching linear offset in
        /// a buffer of the given stride. Step sizes halve from 1 &lt;&lt; (SearchRangeBits - 1)
        /// down to 1, so SearchPoints needs room for 1 + 4 * SearchRangeBits entries.
        /// </summary>
        public static void InitLumaState(FrameContext context, int stride)
        {
            int count = 0;
            // Subtraction binds tighter than the shift, so this is 1 << (SearchRangeBits - 1).
            // With 3 bits the steps are 4, 2 and 1, and 13 points are written.
            int step = 1 << CodecLimits.SearchRangeBits - 1;

            context.SearchPoints[count].Vector.X = 0;
            context.SearchPoints[count].Vector.Y = 0;
            context.SearchPoints[count].Offset = 0;
            count++;

            while (step > 0)
            {
                context.SearchPoints[count].Vector.X = 0;
                context.SearchPoints[count].Vector.Y = (short)(-step);
                // A vertical move of one row is one stride in the buffer, so Y = -2 with stride 64
                // gives offset -128.
                context.SearchPoints[count].Offset = -step * stride;
                count++;

                context.SearchPoints[count].Vector.X = 0;
                context.SearchPoints[count].Vector.Y = (short)step;
                context.SearchPoints[count].Offset = step * stride;
                count++;

                context.SearchPoints[count].Vector.X = (short)(-step);
                context.SearchPoints[count].Vector.Y = 0;
                context.SearchPoints[count].Offset = -step;
                count++;

                context.SearchPoints[count].Vector.X = (short)step;
                context.SearchPoints[count].Vector.Y = 0;
                context.SearchPoints[count].Offset = step;
                count++;

                step /= 2;
            }

            // Consumers read only the first SearchPointCount entries. NeighborCount records the
            // per-step pattern size of four.
            context.SearchPointCount = count;
            context.NeighborCount = 4;
        }

        /// <summary>
        /// Same layout as InitLumaState, but each step adds the four diagonal points after the four
        /// axis points. That gives eight points per step and 1 + 8 * SearchRangeBits entries in
        /// total, for example 25 for 3 bits.
        /// </summary>
        public static void InitChromaState(FrameContext context, int stride)
        {
            int count = 0;
            int step = 1 << CodecLimits.SearchRangeBits - 1;

            context.SearchPoints[count].Vector.X = 0;
            context.SearchPoints[count].Vector.Y = 0;
            context.SearchPoints[count].Offset = 0;
            count++;

            while (step > 0)
            {
                context.SearchPoints[count].Vector.X = 0;
                context.SearchPoints[count].Vector.Y = (short)(-step);
                context.SearchPoints[count].Offset = -step * stride;
                count++;

                context.SearchPoints[count].Vector.X = 0;
                context.SearchPoints[count].Vector.Y = (short)step;
                context.SearchPoints[count].Offset = step * stride;
                count++;

                context.SearchPoints[count].Vector.X = (short)(-step);
                context.SearchPoints[count].Vector.Y = 0;
                context.SearchPoints[count].Offset = -step;
                count++;

                context.SearchPoints[count].Vector.X = (short)step;
                context.SearchPoints[count].Vector.Y = 0;
                context.SearchPoints[count].Offset = step;
                count++;

                context.SearchPoints[count].Vector.X = (short)(-step);
                context.SearchPoints[count].Vector.Y = (short)(-step);
                // Diagonal offsets add the row and column parts, so with step 2 and stride 64 the
                // upper-left point sits at -130.
                context.SearchPoints[count].Offset = -step * stride - step;
                count++;

                context.SearchPoints[count].Vector.X = (short)step;
                context.SearchPoints[count].Vector.Y = (short)(-step);
                context.SearchPoints[count].Offset = -step * stride + step;
                count++;

                context.SearchPoints[count].Vector.X = (short)(-step);
                context.SearchPoints[count].Vector.Y = (short)step;
                context.SearchPoints[count].Offset = step * stride - step;
                count++;

                context.SearchPoints[count].Vector.X = (short)step;
                context.SearchPoints[count].Vector.Y = (short)step;
                context.SearchPoints[count].Offset = step * stride + step;
                count++;

                step /= 2;
            }

            context.SearchPointCount = count;
            context.NeighborCount = 8;
        }

        /// <summary>
        /// Integer-position motion search in three stages. It tries a six-point hexagon around the
        /// clamped start, then repeated three-point extensions toward the last improvement until
        /// the center stops moving, then one eight-neighbour check. Candidates outside MinX..MaxX
        /// or MinY..MaxY are skipped. Each cost is a lambda-scaled vector cost from costTables plus
        /// costs.BlockCost, with the running best passed as its limit, and the chosen position is
        /// written to result.
        /// </summary>
        public static int SearchBestMotion(FrameContext context, BlockInfo source, ChannelBuffer reference, BlockState predicted, BlockState result, int partition, int lambda, ref int iterations, SocketSender costs, int[][] costTables, int[][] extraTables)
        {
            // The six offsets are listed in order around the center, so indices that differ by one
            // modulo 6 are adjacent points.
            BlockState[] hexagon = new BlockState[6];
            hexagon[0] = new BlockState((short)(-1), (short)(-2));
            hexagon[1] = new BlockState((short)1, (short)(-2));
            hexagon[2] = new BlockState((short)2, (short)0);
            hexagon[3] = new BlockState((short)1, (short)2);
            hexagon[4] = new BlockState((short)(-1), (short)2);
            hexagon[5] = new BlockState((short)(-2), (short)0);

            BlockState[] square = new BlockState[8];
            square[0] = new BlockState((short)(-1), (short)(-1));
            square[1] = new BlockState((short)(-1), (short)0);
            square[2] = new BlockState((short)(-1), (short)1);
            square[3] = new BlockState((short)0, (short)(-1));
            square[4] = new BlockState((short)0, (short)1);
            square[5] = new BlockState((short)1, (short)(-1));
            square[6] = new BlockState((short)1, (short)0);
            square[7] = new BlockState((short)1, (short)1);

            BitWriter sourceBlock = new BitWriter(source.Data, source.Offset);
            int sourceStride = source.Stride;
            int predictedY = predicted.Y;
            int predictedX = predicted.X;
            // The start is the predicted vector shifted right by three, then clamped to the
            // context bounds, so a predicted Y of 40 starts at row 5.
            int bestY = predictedY >> 3;
            int bestX = predictedX >> 3;
            // Serves as the limit for the first BlockCost call, before any best cost exists;
            // afterwards it holds the latest candidate cost.
            uint cost = 2147483647u;
            int bestDirection = -1;

            if (bestX < context.MinX)
            {
                bestX = context.MinX;
            }
            if (bestX > context.MaxX)
            {
                bestX = context.MaxX;
            }
            if (bestY < context.MinY)
            {
                bestY = context.MinY;
            }
            if (bestY > context.MaxY)
            {
                bestY = context.MaxY;
            }

            // From here predicted values are compared against positions shifted left by two. A
            // predicted Y of 40 becomes 20, and row 5 indexes costTables[0] at 20 - 20 = 0. These
            // tables are indexed without offsets, unlike in the helpers below.
            predictedY >>= 1;
            predictedX >>= 1;

            // The vector part is rounded by adding 128 before shifting by 8. The sum is widened to
            // long, then cast to uint, so the comparisons below are unsigned.
            uint bestCost = (uint)(((costTables[0][(bestY << 2) - predictedY] + costTables[1][(bestX << 2) - predictedX]) * lambda + 128 >> 8)
                + (long)costs.BlockCost(new BitWriter(sourceBlock), sourceStride, new BitWriter(reference.Data, reference.Offset + bestY * reference.Stride + bestX), reference.Stride, (int)cost));

            int centerY = bestY;
            int centerX = bestX;

            for (int i = 0; i < 6; i++)
            {
                int y = centerY + hexagon[i].Y;
                int x = centerX + hexagon[i].X;

                if (x < context.MinX || x > context.MaxX || y < context.MinY || y > context.MaxY)
                {
                    continue;
                }

                cost = (uint)(((costTables[0][(y << 2) - predictedY] + costTables[1][(x << 2) - predictedX]) * lambda + 128 >> 8)
                    + (long)costs.BlockCost(new BitWriter(sourceBlock), sourceStride, new BitWriter(reference.Data, reference.Offset + y * reference.Stride + x), reference.Stride, (int)bestCost));

                if (cost < bestCost)
                {
                    bestCost = cost;
                    bestY = y;
                    bestX = x;
                    bestDirection = i;
                }
            }

            // Refinement runs only when the hexagon moved the best point. This also guarantees
            // bestDirection is 0..5, not -1, before DiagonalOffsets is read.
            if (centerY != bestY || centerX != bestX)
            {
                // At most 126 extension rounds run; the loop normally stops earlier, when a round
                // finds nothing better.
                for (int iteration = 1; iteration < 127; iteration++)
                {
                    centerY = bestY;
                    centerX = bestX;
                    int direction = bestDirection;

                    // Each round tries only the three candidates that DiagonalOffsets gives for
                    // the direction of the last improvement.
                    for (int i = 0; i < 3; i++)
                    {
                        int y = centerY + DiagonalOffsets[direction][i].Y;
                        int x = centerX + DiagonalOffsets[direction][i].X;

                        if (x < context.MinX || x > context.MaxX || y < context.MinY || y > context.MaxY)
                        {
                            continue;
                        }

                        cost = (uint)(((costTables[0][(y << 2) - predictedY] + costTables[1][(x << 2) - predictedX]) * lambda + 128 >> 8)
                            + (long)costs.BlockCost(new BitWriter(sourceBlock), sourceStride, new BitWriter(reference.Data, reference.Offset + y * reference.Stride + x), reference.Stride, (int)bestCost));

                        if (cost < bestCost)
                        {
                            bestCost = cost;
                            bestY = y;
                            bestX = x;
                            // The new direction is (direction + 5 + i) modulo 6, i.e. direction -
                            // 1, direction or direction + 1 wrapped into 0..5. For direction 0, i
                            // = 0 gives 5, i = 1 gives 6 then 0, and i = 2 gives 7 then 1. The
                            // largest raw value, 12, wraps to 0.
                            bestDirection = direction + 5 + i;

                            if (bestDirection >= 12)
                            {
                                bestDirection -= 12;
                            }
                            else if (bestDirection >= 6)
                            {
                                bestDirection -= 6;
                            }
                        }
                    }

                    // A round with no strictly lower cost leaves the center as best and ends the
                    // search, so ties never move it.
                    if (centerY == bestY && centerX == bestX)
                    {
                        break;
                    }
                }
            }

            centerY = bestY;
            centerX = bestX;

            // This stage checks the eight neighbours of the final center once, without looping or
            // tracking direction.
            for (int i = 0; i < 8; i++)
            {
                int y = centerY + square[i].Y;
                int x = centerX + square[i].X;

                if (x < context.MinX || x > context.MaxX || y < context.MinY || y > context.MaxY)
                {
                    continue;
                }

                cost = (uint)(((costTables[0][(y << 2) - predictedY] + costTables[1][(x << 2) - predictedX]) * lambda + 128 >> 8)
                    + (long)costs.BlockCost(new BitWriter(sourceBlock), sourceStride, new BitWriter(reference.Data, reference.Offset + y * reference.Stride + x), reference.Stride, (int)bestCost));

                if (cost < bestCost)
                {
                    bestCost = cost;
                    bestY = y;
                    bestX = x;
                }
            }

            result.Y = (short)bestY;
            result.X = (short)bestX;

            // Recomputes the vector cost for the chosen point and adds FinalCost for its block.
            // cost is passed by reference, so FinalCost may read or change it.
            return (int)((long)costs.FinalCost(new BitWriter(sourceBlock), sourceStride, new BitWriter(reference.Data, reference.Offset + bestY * reference.Stride + bestX), reference.Stride, ref cost)
                + ((costTables[0][(bestY << 2) - predictedY] + costTables[1][(bestX << 2) - predictedX]) * lambda + 128 >> 8));
        }

        /// <summary>
        /// Writes the first 256 entries of Limits, so Limits must hold at least that many.
        /// </summary>
        public static void BuildTable()
        {
            for (int i = 0; i < 256; i++)
            {
                // The first argument runs from 0 to 4080 in steps of 16; the other two arguments
                // are the same for every entry.
                Limits[i] = (int)FrameContext2.ComputeWeight(i * 16, 383, '\u0140');
            }
        }

        /// <summary>
        /// Same lookups as BiPredictLuma, but the lambda-scaled sum is rounded by adding 128 and
        /// shifting by 8 instead of truncated by 7.
        /// </summary>
        public static int PredictBlock(BlockState vector, BlockState predicted, int[][] costTables, int[] tableOffsets, int lambda)
        {
            return (costTables[0][tableOffsets[0] + (vector.Y - predicted.Y >> 1)] + costTables[1][tableOffsets[1] + (vector.X - predicted.X >> 1)]) * lambda + 128 >> 8;
        }

        /// <summary>
        /// Sums the two table entries without lambda and rounds by 256, so a sum of 383 gives 1 and
        /// a sum of 127 gives 0.
        /// </summary>
        internal static int AverageSample(BlockState vector, BlockState predicted, int[][] costTables, int[] tableOffsets)
        {
            return costTables[0][tableOffsets[0] + (vector.Y - predicted.Y >> 1)] + costTables[1][tableOffsets[1] + (vector.X - predicted.X >> 1)] + 128 >> 8;
        }

        /// <summary>
        /// Evaluates one candidate and updates the running best only on a strictly lower cost, so
        /// on ties the earlier point is kept. cost always receives the candidate's value, even when
        /// the candidate does not win.
        /// </summary>
        internal static void RefineSearch(ref uint cost, int y, int x, ref uint bestCost, ref int bestY, ref int bestX, int minX, int maxX, int minY, int maxY, BlockInfo source, ChannelBuffer reference, int lambda, SocketSender costs, int[][] costTables, int[] tableOffsets, int predictedY, int predictedX, BitWriter block, ref uint limit)
        {
            // Out-of-range candidates are not evaluated: cost becomes IntegerBounds.IntMax and the
            // best values stay untouched.
            if (x < minX || x > maxX || y < minY || y > maxY)
            {
                cost = (uint)IntegerBounds.IntMax;
                return;
            }

            uint value;
            cost = value = InterpolateSample(y, x, source, reference, lambda, costs, costTables, tableOffsets, predictedY, predictedX, block, ref limit);

            if (value >= bestCost)
            {
                return;
            }

            bestCost = cost;
            bestY = y;
            bestX = x;
        }

        /// <summary>
        /// Cost of a candidate whose coordinates carry two fractional bits. The vector part comes
        /// from the offset tables, and the block part from costs.SubpelCost at the matching integer
        /// position and fraction.
        /// </summary>
        internal static uint InterpolateSample(int y, int x, BlockInfo source, ChannelBuffer reference, int lambda, SocketSender costs, int[][] costTables, int[] tableOffsets, int predictedY, int predictedX, BitWriter block, ref uint limit)
        {
            // Unlike PredictBlock, the differences are used without halving.
            uint vectorCost = (uint)((costTables[0][tableOffsets[0] + y - predictedY] + costTables[1][tableOffsets[1] + x - predictedX]) * lambda + 128 >> 8);
            // The integer position is y >> 2, x >> 2, and the low two bits are doubled as the
            // fraction. x = 13 gives column 3 with 2 passed on. x = -3 gives column -1 and
            // fraction 1, doubled to 2, since -1 * 4 + 1 = -3. limit goes by reference, so
            // SubpelCost may change it.
            uint blockCost = costs.SubpelCost(new BitWriter(reference.Data, reference.Offset + (y >> 2) * reference.Stride + (x >> 2)), reference.Stride, (x & 3) << 1, (y & 3) << 1, block, source.Stride, ref limit);
            return vectorCost + blockCost;
        }
    }
}
