/*
 * Finds a block's motion vector and its cost in two stages. ComputeBlockCost starts from a
 * reference vector in whole pixels and walks a table of search sites step by step, scoring each
 * site by sum of differences plus PredictBlock's vector cost. After each step it moves its centre
 * to that step's winning site, and it leaves bestVector in whole pixels. SearchBestCost takes such
 * a whole-pixel vector, shifts it into eighth-pixel units and scores the eight half-pixel
 * neighbours with the SocketSender functions, keeping the cheapest. Both return
 * IntegerBounds.IntMax when no usable position exists.
 */
using System;

namespace Codec
{
    internal static partial class ResidueDecoder
    {
        /// <summary>
        /// bestVector must arrive in whole pixels; every return path, including both early exits,
        /// leaves it shifted into eighth-pixel units, so the caller always gets one unit.
        /// </summary>
        public static int SearchBestCost(FrameContext context, BlockInfo block, ChannelBuffer buffer, BlockState bestVector, BlockState referenceVector, int errorPerBit, SocketSender functions, int[][] costTables, int[] costTable)
        {
            int best = IntegerBounds.IntMax;
            BlockState start = new BlockState(), candidate = new BlockState();
            BitWriter center = new BitWriter(buffer.Data, buffer.Offset + bestVector.Row * buffer.Stride + bestVector.Column);

            BitWriter source = new BitWriter(block.Source, block.SourceOffset);
            uint sse = default;
            // limit is in eighth-pixel units, one whole pixel (8) below 1 << (MotionVectorBits +
            // 3).
            int limit = (1 << (CodecLimits.MotionVectorBits + 3)) - 8;
            // The column difference from referenceVector, in eighth units, is checked first and
            // the row difference second; either one over limit ends the search with IntMax.
            if (BitMath.Magnitude((bestVector.Column << 3) - referenceVector.Column, 683, 'ʾ') > limit)
            {
                bestVector.Row <<= 3;
                bestVector.Column <<= 3;
                return IntegerBounds.IntMax;
            }

            if (BitMath.Magnitude((bestVector.Row << 3) - referenceVector.Row, 658, 'ʇ') > limit)
            {
                bestVector.Row <<= 3;
                bestVector.Column <<= 3;
                return IntegerBounds.IntMax;
            }

            // For example, whole-pixel (5, -2) becomes (40, -16).
            bestVector.Row <<= 3;
            bestVector.Column <<= 3;

            // start keeps the centre, because every candidate is built from it while bestVector
            // may be overwritten by a better neighbour.
            start.CopyFrom(bestVector);

            // The centre cost seeds best; every test below uses strict <, so a tie keeps the
            // earlier position, the centre first.
            best = (int)functions.Variance(new BitWriter(center), buffer.Stride, new BitWriter(source), block.SourceStride, ref sse);
            best += PredictBlock(bestVector, referenceVector, costTables, costTable, errorPerBit);

            candidate.Row = start.Row;
            // start.Column is a multiple of 8 here, so this gives half a pixel left: 40 gives 32|4
            // = 36, and -16 gives -24|4 = -20; adding 8 next gives the right neighbour, 44.
            candidate.Column = (short)(start.Column - 8 | 4);
            // The pointer moves one pixel left because the left half-pixel lies between column-1
            // and the centre column.
            var left = (int)functions.HalfPixelHorizontal(new BitWriter(center, -1), buffer.Stride, new BitWriter(source), block.SourceStride, ref sse);
            left += PredictBlock(candidate, referenceVector, costTables, costTable, errorPerBit);
            if (left < best)
            {
                best = left;
                bestVector.CopyFrom(candidate);
            }

            candidate.Column += 8;
            var right = (int)functions.HalfPixelHorizontal(new BitWriter(center), buffer.Stride, new BitWriter(source), block.SourceStride, ref sse);
            right += PredictBlock(candidate, referenceVector, costTables, costTable, errorPerBit);
            if (right < best)
            {
                best = right;
                bestVector.CopyFrom(candidate);
            }

            // The column returns to the centre before the vertical pair; the up row is built the
            // same way as the left column.
            candidate.Column = start.Column;
            candidate.Row = (short)(start.Row - 8 | 4);
            // The pointer moves up one row stride for the upper half-pixel.
            var up = (int)functions.HalfPixelVertical(new BitWriter(center, -buffer.Stride), buffer.Stride, new BitWriter(source), block.SourceStride, ref sse);
            up += PredictBlock(candidate, referenceVector, costTables, costTable, errorPerBit);
            if (up < best)
            {
                best = up;
                bestVector.CopyFrom(candidate);
            }

            candidate.Row += 8;
            var down = (int)functions.HalfPixelVertical(new BitWriter(center), buffer.Stride, new BitWriter(source), block.SourceStride, ref sse);
            down += PredictBlock(candidate, referenceVector, costTables, costTable, errorPerBit);
            if (down < best)
            {
                best = down;
                bestVector.CopyFrom(candidate);
            }

            // candidate is (start.Column, start.Row+4) at this point, so with start (40, 40) both
            // become 36: up-left, with the pointer moved one pixel left and one row up.
            candidate.Column = (short)(candidate.Column - 8 | 4);
            candidate.Row = (short)(candidate.Row - 8 | 4);
            var diagonal = (int)functions.HalfPixelDiagonal(new BitWriter(center, -1 - buffer.Stride), buffer.Stride, new BitWriter(source), block.SourceStride, ref sse);
            diagonal += PredictBlock(candidate, referenceVector, costTables, costTable, errorPerBit);
            if (diagonal < best)
            {
                best = diagonal;
                bestVector.CopyFrom(candidate);
            }

            // Up-right: column 44, row 36, with the pointer moved up one row only.
            candidate.Column += 8;
            diagonal = (int)functions.HalfPixelDiagonal(new BitWriter(center, -buffer.Stride), buffer.Stride, new BitWriter(source), block.SourceStride, ref sse);
            diagonal += PredictBlock(candidate, referenceVector, costTables, costTable, errorPerBit);
            if (diagonal < best)
            {
                best = diagonal;
                bestVector.CopyFrom(candidate);
            }

            // Down-left: 44-8|4 gives column 36, and the row is set directly to 44.
            candidate.Column = (short)(candidate.Column - 8 | 4);
            candidate.Row = (short)(start.Row + 4);
            diagonal = (int)functions.HalfPixelDiagonal(new BitWriter(center, -1), buffer.Stride, new BitWriter(source), block.SourceStride, ref sse);
            diagonal += PredictBlock(candidate, referenceVector, costTables, costTable, errorPerBit);
            if (diagonal < best)
            {
                best = diagonal;
                bestVector.CopyFrom(candidate);
            }

            // Down-right: column 44, row 44, read from the centre pointer.
            candidate.Column += 8;
            diagonal = (int)functions.HalfPixelDiagonal(new BitWriter(center), buffer.Stride, new BitWriter(source), block.SourceStride, ref sse);
            diagonal += PredictBlock(candidate, referenceVector, costTables, costTable, errorPerBit);
            if (diagonal < best)
            {
                best = diagonal;
                bestVector.CopyFrom(candidate);
            }

            // best is the minimum over the centre and its eight neighbours, and bestVector holds
            // that position.
            return best;
        }

        /// <summary>
        /// Returns IntMax when no position lies strictly inside the context bounds. Otherwise it
        /// returns a variance-based cost at the final position, and bestVector and unchangedSteps
        /// hold the search outcome.
        /// </summary>
        public static int ComputeBlockCost(FrameContext context, BlockInfo block, ChannelBuffer buffer, BlockState referenceVector, BlockState bestVector, int searchParam, int errorPerBit, ref int unchangedSteps, SocketSender functions, int[][] sadCostTables, int[] sadCostTable, int[][] costTables, int[] costTable)
        {
            var source = new BitWriter(block.Source, block.SourceOffset);
            var sourceStride = block.SourceStride;
            var stride = buffer.Stride;

            var candidate = new BlockState();
            int bestCost = IntegerBounds.IntMax;
            int bestSite = 0;
            int lastSite = 0;
            // referenceVector is in eighth units; the arithmetic shift floors, so -12 becomes -2.
            int row = referenceVector.Row >> 3;
            int column = referenceVector.Column >> 3;
            int cost = 0;
            var origin = new BitWriter(buffer.Data);
            origin.Seek(buffer.Cursor.Index + row * buffer.Stride + column);

            var best = new BitWriter(origin);
            // The centre is scored only when strictly inside the bounds; otherwise bestCost stays
            // IntMax and any in-bounds site beats it.
            if (column > context.ColumnMin && column < context.ColumnMax && row > context.RowMin && row < context.RowMax)
            {
                bestCost = (int)functions.SumOfDifferences(new BitWriter(source), sourceStride, new BitWriter(origin), stride, int.MaxValue) + PredictBlock(referenceVector, referenceVector, sadCostTables, sadCostTable, errorPerBit);
            }

            var sites = context.SearchSites;
            var siteBase = searchParam * context.SearchesPerStep;
            // With SearchesPerStep 8, SearchSiteCount 32 and searchParam 2: siteBase is 16, there
            // are 2 steps, and entries 17 to 32 are read, so sites needs at least SearchSiteCount
            // + 1 entries.
            var totalSteps = context.SearchSiteCount / context.SearchesPerStep - searchParam;

            // Entry siteBase+0 is never read, and site keeps counting across steps, so each step
            // reads the next SearchesPerStep entries.
            var site = 1;
            bestVector.Row = (short)row;
            bestVector.Column = (short)column;
            unchangedSteps = 0;
            for (int step = 0; step < totalSteps; step++)
            {
                for (int j = 0; j < context.SearchesPerStep; j++)
                {
                    var rowOffset = bestVector.Row + sites[siteBase + site].Vector.Row;
                    var columnOffset = bestVector.Column + sites[siteBase + site].Vector.Column;
                    if (columnOffset > context.ColumnMin && columnOffset < context.ColumnMax && rowOffset > context.RowMin && rowOffset < context.RowMax)
                    {
                        var target = new BitWriter(best, sites[siteBase + site].Offset);
                        // bestCost is passed as the last argument, and the vector cost is added
                        // only when the raw sum already beats bestCost, which avoids a
                        // PredictBlock call for losing sites.
                        cost = (int)functions.SumOfDifferences(new BitWriter(source), sourceStride, new BitWriter(target), stride, bestCost);
                        if (cost < bestCost)
                        {
                            candidate.Row = (short)(rowOffset << 3);
                            candidate.Column = (short)(columnOffset << 3);
                            cost += PredictBlock(candidate, referenceVector, sadCostTables, sadCostTable, errorPerBit);
                            if (cost < bestCost)
                            {
                                bestCost = cost;
                                bestSite = site;
                            }
                        }
                    }

                    site++;
                }

                // Site numbers only grow, so bestSite differs from lastSite only when a site in
                // this step won; the centre and the pointer then move by that site's offset, and
                // the next step searches around it.
                if (bestSite != lastSite)
                {
                    bestVector.Row += sites[siteBase + bestSite].Vector.Row;
                    bestVector.Column += sites[siteBase + bestSite].Vector.Column;
                    best = best + sites[siteBase + bestSite].Offset;
                    lastSite = bestSite;
                }
                else if (best.Index == origin.Index)
                {
                    // Counts steps that ended with no improvement while the centre is still at the
                    // starting position.
                    unchangedSteps = unchangedSteps + 1;
                }
            }

            // candidate goes back to eighth units for PredictBlock, while bestVector stays in
            // whole pixels.
            candidate.Row = (short)(bestVector.Row << 3);
            candidate.Column = (short)(bestVector.Column << 3);
            if (bestCost == IntegerBounds.IntMax)
                return IntegerBounds.IntMax;

            // sse is seeded from cost, the value from the last site that was scored, and is passed
            // by reference.
            uint sse = (uint)cost;
            // The final figure uses Variance and costTables rather than SumOfDifferences and the
            // SAD tables, so its scale differs from bestCost.
            return (int)functions.Variance(new BitWriter(source), sourceStride, new BitWriter(best), stride, ref sse) + PredictBlock(candidate, referenceVector, costTables, costTable, errorPerBit);
        }

        public static int ResetScratchBuffer(FrameContext context, BlockInfo block, ChannelBuffer buffer, BlockState referenceVector, BlockState bestVector, int searchParam, int errorPerBit, ref int unchangedSteps, SocketSender functions, int[][] sadCostTables, int[][] costTables)
        {
            // Returns 0 for any arguments, without reading them.
            return 0;
        }
    }
}
