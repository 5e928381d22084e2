using Codec;
using GarriTor.MP4Toolkit;

namespace Codec {
        internal static partial class RateController {
                public static double EvaluateCost(EventHub hub) {
                        double result;
                        result = 0;
                        return result;
                        }
                public static int InitState(ref Encoder encoder) {
                        int result = 0;
                        return result;
                        }
                public static int ComputeBits(uint value) {
                        int result;
                        result = 0;
                        return result;
                        }
                public static void ApplyResidual(Encoder encoder, BlockTable table, ref TransformValues values) {
                        }
                public static void ClearVector(ref TransformValues values) {
                        }
                public static void CopyVector(ref TransformValues source, ref TransformValues target) {
                        }
                public static void ResetVector(ref TransformValues values) {
                        }
                public static byte ReadSymbol(ref Encoder encoder) {
                        return 0;
                        }
                public static void WriteSymbol(ref Encoder encoder, ref byte symbol) {
                        }
                public static void WriteValue(ref Encoder encoder, int value) {
                        }
                public static void FlushState(ref Encoder encoder) {
                        }
                public static void NormalizeState(ref Encoder encoder) {
                        }
                public static void RenormalizeRange(ref Encoder encoder) {
                        }
                public static void SetupBlock(ref Encoder encoder, DecoderContext context, EventHub hub, ref int position, int count) {
                        }
                public static void ProcessMacroblock(ref Encoder encoder, DecoderContext context, BitCursor first, BitCursor second, EventHub hub, ref int position, int count) {
                        }
                public static void ReleaseState2(ref Encoder encoder) {
                        }
                internal static int EstimateRate(ref Encoder encoder, double rate, int width, int height, int quality) {
                        return 0;
                        }
                internal static int EstimateChromaRate(ref Encoder encoder, double rate, int width, int height, int quality) {
                        return 0;
                        }
                internal static int ComputeSadCost(ref Encoder encoder, double rate, int width, int height, int quality, double factor) {
                        return 0;
                        }
                public static void StartEncoding(ref Encoder encoder) {
                        }
                public static void FinishEncoding(ref Encoder encoder) {
                        }
                internal static void MergeVector(ref Encoder encoder, ref TransformValues values) {
                        }
                internal static void ScaleVector(ref Encoder encoder, ref TransformValues values) {
                        }
                public static void ResetContext(ref Encoder encoder) {
                        }
                internal static int DecodeSymbols(ref Encoder encoder, ref TransformValues first, ref TransformValues second, ref TransformValues third) {
                        return 0;
                        }
                public static void Initialize() {
                        }
                public static int ComputeMvCost(BitCursor vector, BitCursor predicted, int[][] costTables, int[] centers, int lambda) {
                        // The subtraction binds before the shift, so each difference is halved
                        // with an arithmetic shift that rounds toward negative infinity: -3 gives
                        // -2. centers locate the zero-difference entry in each table, so each
                        // table must extend past it by the largest halved difference on both
                        // sides.
                        int cost = costTables[0][centers[0] + (vector.Y - predicted.Y >> 1)] + costTables[1][centers[1] + (vector.X - predicted.X >> 1)];
                        int weight = lambda;
                        // Scales by lambda / 128 with truncation: a table sum of 10 with lambda 64
                        // gives 640 >> 7 = 5.
                        return cost * weight >> 7;
                        }
                /// <summary>
                /// Builds a diamond pattern. Entry 0 is the center, then up, down, left and right
                /// at each step, halving the step down to 1. Offset is always Y * stride + X, so it
                /// addresses the same point in a plane of that stride. SearchPattern needs room for
                /// 1 + 4 * SearchShift entries, so SearchShift 4 yields 17.
                /// </summary>
                public static void FillBlockCoefficients(DecoderContext context, int stride) {
                        int index = 0;
                        // Subtraction binds before the shift, so step is 1 << (SearchShift - 1).
                        // With SearchShift 4 the steps are 8, 4, 2, 1.
                        int step = 1 << RateLimits.SearchShift - 1;
                        context.SearchPattern[index].Vector.X = 0;
                        context.SearchPattern[index].Vector.Y = 0;
                        context.SearchPattern[index].Offset = 0;
                        index++;
                        while (step > 0)
                                {
                                context.SearchPattern[index].Vector.X = 0;
                                context.SearchPattern[index].Vector.Y = (short) -step;
                                context.SearchPattern[index].Offset = -step * stride;
                                index++;
                                context.SearchPattern[index].Vector.X = 0;
                                context.SearchPattern[index].Vector.Y = (short) step;
                                context.SearchPattern[index].Offset = step * stride;
                                index++;
                                context.SearchPattern[index].Vector.X = (short) -step;
                                context.SearchPattern[index].Vector.Y = 0;
                                context.SearchPattern[index].Offset = -step;
                                index++;
                                context.SearchPattern[index].Vector.X = (short) step;
                                context.SearchPattern[index].Vector.Y = 0;
                                context.SearchPattern[index].Offset = step;
                                index++;
                                step /= 2;
                                }
                        context.PatternCount = index;
                        context.PatternSize = 4;
                        }
                /// <summary>
                /// Works like the diamond builder, but each step adds the four diagonals after the
                /// four axis points. That gives 8 per ring and 1 + 8 * SearchShift entries. With
                /// stride 64 and step 2, the upper-left point has offset -130.
                /// </summary>
                public static void FillBlockCoefficientsExtended(DecoderContext context, int stride) {
                        int index = 0;
                        int step = 1 << RateLimits.SearchShift - 1;
                        context.SearchPattern[index].Vector.X = 0;
                        context.SearchPattern[index].Vector.Y = 0;
                        context.SearchPattern[index].Offset = 0;
                        index++;
                        while (step > 0)
                                {
                                context.SearchPattern[index].Vector.X = 0;
                                context.SearchPattern[index].Vector.Y = (short) -step;
                                context.SearchPattern[index].Offset = -step * stride;
                                index++;
                                context.SearchPattern[index].Vector.X = 0;
                                context.SearchPattern[index].Vector.Y = (short) step;
                                context.SearchPattern[index].Offset = step * stride;
                                index++;
                                context.SearchPattern[index].Vector.X = (short) -step;
                                context.SearchPattern[index].Vector.Y = 0;
                                context.SearchPattern[index].Offset = -step;
                                index++;
                                context.SearchPattern[index].Vector.X = (short) step;
                                context.SearchPattern[index].Vector.Y = 0;
                                context.SearchPattern[index].Offset = step;
                                index++;
                                context.SearchPattern[index].Vector.X = (short) -step;
                                context.SearchPattern[index].Vector.Y = (short) -step;
                                context.SearchPattern[index].Offset = -step * stride - step;
                                index++;
                                context.SearchPattern[index].Vector.X = (short) step;
                                context.SearchPattern[index].Vector.Y = (short) -step;
                                context.SearchPattern[index].Offset = -step * stride + step;
                                index++;
                                context.SearchPattern[index].Vector.X = (short) -step;
                                context.SearchPattern[index].Vector.Y = (short) step;
                                context.SearchPattern[index].Offset = step * stride - step;
                                index++;
                                context.SearchPattern[index].Vector.X = (short) step;
                                context.SearchPattern[index].Vector.Y = (short) step;
                                context.SearchPattern[index].Offset = step * stride + step;
                                index++;
                                step /= 2;
                                }
                        context.PatternCount = index;
                        context.PatternSize = 8;
                        }
                public static int FindBestMatch(DecoderContext context, ChunkContext chunk, MacroblockInfo block, BitCursor predicted, BitCursor best, int mode, int lambda, ref int result, Channel channel, int[][] costTables, int[][] extraCosts) {
                        // Both offset tables are rebuilt on every call. Their order decides which
                        // point wins a tie, since only a strictly lower cost replaces the best.
                        BitCursor[] hexagon = new BitCursor[6];
                        hexagon[0] = new BitCursor((short) -1, (short) -2);
                        hexagon[1] = new BitCursor((short) 1, (short) -2);
                        hexagon[2] = new BitCursor((short) 2, (short) 0);
                        hexagon[3] = new BitCursor((short) 1, (short) 2);
                        hexagon[4] = new BitCursor((short) -1, (short) 2);
                        hexagon[5] = new BitCursor((short) -2, (short) 0);
                        BitCursor[] square = new BitCursor[8];
                        square[0] = new BitCursor((short) -1, (short) -1);
                        square[1] = new BitCursor((short) -1, (short) 0);
                        square[2] = new BitCursor((short) -1, (short) 1);
                        square[3] = new BitCursor((short) 0, (short) -1);
                        square[4] = new BitCursor((short) 0, (short) 1);
                        square[5] = new BitCursor((short) 1, (short) -1);
                        square[6] = new BitCursor((short) 1, (short) 0);
                        square[7] = new BitCursor((short) 1, (short) 1);
                        HandleRef reference = new HandleRef(chunk.Data, chunk.Offset);
                        int stride = chunk.Stride;
                        int predictedY = predicted.Y;
                        int predictedX = predicted.X;
                        int row = predictedY >> 3;
                        int column = predictedX >> 3;
                        uint cost = 2147483647;
                        int direction = -1;
                        // Clamping puts the starting point inside the window, so every evaluated
                        // position, the start included, lies within MinX..MaxX and MinY..MaxY.
                        if (column < context.MinX)
                                column = context.MinX;
                        if (column > context.MaxX)
                                column = context.MaxX;
                        if (row < context.MinY)
                                row = context.MinY;
                        if (row > context.MaxY)
                                row = context.MaxY;
                        // The predictor arrives in eighths. Shifting by 3 gave whole positions,
                        // and shifting by 1 here gives quarters, the same scale as row << 2. The
                        // cost tables hold the zero difference at index 1024, so 1024 is taken
                        // off here: a predictor of 80 gives row 10 and predictedY 40 - 1024, so
                        // candidate row 11 reads cost index 44 - 40 + 1024 = 1028, and row 9
                        // reads 1020.
                        predictedY = (predictedY >> 1) - 1024;
                        predictedX = (predictedX >> 1) - 1024;
                        // The rate term rounds (sum * lambda) / 256 to nearest: a sum of 10 with
                        // lambda 100 gives (1000 + 128) >> 8 = 4. The first SAD gets int.MaxValue
                        // as its bound, and later ones get the current best.
                        uint bestCost = (uint) ((costTables[0][(row << 2) - predictedY] + costTables[1][(column << 2) - predictedX]) * lambda + 128 >> 8) + channel.ComputeSad.Invoke(new HandleRef(reference), stride, new HandleRef(block.Data, block.Offset + row * block.Stride + column), block.Stride, (int) cost);
                        int centerRow = row;
                        int centerColumn = column;
                        for (int index = 0; index < 6; index++)
                                {
                                int candidateRow = centerRow + hexagon[index].Y;
                                int candidateColumn = centerColumn + hexagon[index].X;
                                // Candidates outside the window are skipped without being costed,
                                // so no address outside it is read.
                                if (candidateColumn < context.MinX || candidateColumn > context.MaxX || candidateRow < context.MinY || candidateRow > context.MaxY)
                                        continue;
                                cost = (uint) ((costTables[0][(candidateRow << 2) - predictedY] + costTables[1][(candidateColumn << 2) - predictedX]) * lambda + 128 >> 8) + channel.ComputeSad.Invoke(new HandleRef(reference), stride, new HandleRef(block.Data, block.Offset + candidateRow * block.Stride + candidateColumn), block.Stride, (int) bestCost);
                                // Strict less-than keeps the earlier point on ties, so a candidate
                                // equal to the center never moves the search.
                                if (cost < bestCost)
                                        {
                                        bestCost = cost;
                                        row = candidateRow;
                                        column = candidateColumn;
                                        direction = index;
                                        }
                                }
                        // Refinement only runs when a hexagon point beat the start, which
                        // guarantees direction was set to 0..5 before it is read as previous.
                        if (centerRow != row || centerColumn != column)
                                {
                                // A point moves only on a strictly lower cost, so the walk ends
                                // when no candidate beats the center. The cap of 126 passes bounds
                                // it regardless.
                                for (int iteration = 1; iteration < 127; iteration++)
                                        {
                                        centerRow = row;
                                        centerColumn = column;
                                        int previous = direction;
                                        for (int index = 0; index < 3; index++)
                                                {
                                                int candidateRow = centerRow + HuffmanTables[previous][index].Y;
                                                int candidateColumn = centerColumn + HuffmanTables[previous][index].X;
                                                if (candidateColumn < context.MinX || candidateColumn > context.MaxX || candidateRow < context.MinY || candidateRow > context.MaxY)
                                                        continue;
                                                cost = (uint) ((costTables[0][(candidateRow << 2) - predictedY] + costTables[1][(candidateColumn << 2) - predictedX]) * lambda + 128 >> 8) + channel.ComputeSad.Invoke(reference, stride, new HandleRef(block.Data, block.Offset + candidateRow * block.Stride + candidateColumn), block.Stride, (int) bestCost);
                                                if (cost < bestCost)
                                                        {
                                                        bestCost = cost;
                                                        row = candidateRow;
                                                        column = candidateColumn;
                                                        // The new direction is (previous + index + 5) mod 6,
                                                        // which stays in 0..5 so it can index HuffmanTables
                                                        // on the next pass. For example, previous 0 with
                                                        // index 0 gives 5, and previous 3 with index 2 gives
                                                        // 10 - 6 = 4. The sum never exceeds 12, so one
                                                        // subtraction always suffices.
                                                        direction = previous + 5 + index;
                                                        if (direction >= 12)
                                                                direction -= 12;
                                                        else if (direction >= 6)
                                                                direction -= 6;
                                                        }
                                                }
                                        if (centerRow == row && centerColumn == column)
                                                break;
                                        }
                                }
                        centerRow = row;
                        centerColumn = column;
                        // The one-step square pass runs whether or not the hexagon walk moved,
                        // refining the final position by one unit in every direction.
                        for (int index = 0; index < 8; index++)
                                {
                                int candidateRow = centerRow + square[index].Y;
                                int candidateColumn = centerColumn + square[index].X;
                                if (candidateColumn < context.MinX || candidateColumn > context.MaxX || candidateRow < context.MinY || candidateRow > context.MaxY)
                                        continue;
                                cost = (uint) ((costTables[0][(candidateRow << 2) - predictedY] + costTables[1][(candidateColumn << 2) - predictedX]) * lambda + 128 >> 8) + channel.ComputeSad.Invoke(new HandleRef(reference), stride, new HandleRef(block.Data, block.Offset + candidateRow * block.Stride + candidateColumn), block.Stride, (int) bestCost);
                                if (cost < bestCost)
                                        {
                                        bestCost = cost;
                                        row = candidateRow;
                                        column = candidateColumn;
                                        }
                                }
                        best.Y = (short) row;
                        best.X = (short) column;
                        // The rate term is recomputed for the chosen position and added to
                        // ComputeFinalCost's result, so the returned cost covers both distortion
                        // and vector rate.
                        return (int) channel.ComputeFinalCost.Invoke(new HandleRef(reference), stride, new HandleRef(block.Data, block.Offset + row * block.Stride + column), block.Stride, ref cost) + ((costTables[0][(row << 2) - predictedY] + costTables[1][(column << 2) - predictedX]) * lambda + 128 >> 8);
                        }
                public static void BuildOffsetTable() {
                        // Inputs run from 0 to 4080 in steps of 16, and QuantTable needs at least
                        // 256 entries.
                        for (int index = 0; index < 256; index++)
                                {
                                QuantTable[index] = (int) (TimeToSampleEntry.Scale(index * 16, 351, 352));
                                }
                        }
                public static int ComputeWeightedSum(BitCursor vector, BitCursor predicted, int[][] costTables, int[] centers, int weight) {
                        // Same lookup as ComputeMvCost, but scaled by weight / 256 with rounding:
                        // a sum of 10 with weight 100 gives 4.
                        return (costTables[0][centers[0] + (vector.Y - predicted.Y >> 1)] + costTables[1][centers[1] + (vector.X - predicted.X >> 1)]) * weight + 128 >> 8;
                        }
                internal static int ComputePredictedSum(BitCursor vector, BitCursor predicted, int[][] costTables, int[] centers) {
                        // The + 128 and >> 8 apply to the whole sum, rounding it to units of 256
                        // with no lambda: 300 gives 428 >> 8 = 1.
                        return costTables[0][centers[0] + (vector.Y - predicted.Y >> 1)] + costTables[1][centers[1] + (vector.X - predicted.X >> 1)] + 128 >> 8;
                        }
                }
        }
