/*
 * Searches for the cheapest displacement around a starting vector, refining it first in steps of
 * two quarter units and then in single quarter units. EvaluateCost sets up the search window and a
 * starting cost. It then calls CheckNeighbours repeatedly; each call probes five positions through
 * RefineSubPel. Every probe costs a table-based penalty for its distance from the prediction plus
 * a sample cost from the channel. All probes share bestCost, bestY, bestX and state by reference,
 * so the current best is updated wherever it is improved.
 */
using System;
using System.Runtime.InteropServices;

namespace Codec
{
	internal static partial class RateController
	{
		internal static void RefineSubPel(ref uint cost, int y, int x, ref uint bestCost, ref int bestY, ref int bestX, int minX, int maxX, int minY, int maxY, ChunkContext chunk, MacroblockInfo block, int weight, Channel channel, int[][] costTables, int[] costOffsets, int predY, int predX, HandleRef reference, ref uint state)
		{
			// A position outside the window gets cost int.MaxValue and is never taken as best,
			// though CheckNeighbours still compares that cost.
			if (x < minX || x > maxX || y < minY || y > maxY)
			{
				cost = (uint)NumericBounds.IntMaxValue;
				return;
			}
			cost = InterpolateSample(y, x, chunk, block, weight, channel, costTables, costOffsets, predY, predX, reference, ref state);
			if (cost < bestCost)
			{
				bestCost = cost;
				bestY = y;
				bestX = x;
			}
		}

		internal static uint InterpolateSample(int y, int x, ChunkContext chunk, MacroblockInfo block, int weight, Channel channel, int[][] costTables, int[] costOffsets, int predY, int predX, HandleRef reference, ref uint state)
		{
			// Offsets are relative to the prediction, so (predY, predX) itself reads each table at
			// its offset. The sum is scaled by weight/256 with rounding; for example, a table sum
			// of 10 with weight 64 gives (640 + 128) >> 8 = 3.
			uint vectorCost = (uint)((costTables[0][costOffsets[0] + y - predY] + costTables[1][costOffsets[1] + x - predX]) * weight + 128 >> 8);
			// y and x are in quarter units: >> 2 picks the whole row and column, and & 3 keeps the
			// fraction, which is doubled before it is passed on.
			uint sampleCost = channel.Ⴅ(new HandleRef(block.Ⴐ, block.ld + (y >> 2) * block.le + (x >> 2)), block.le, (x & 3) << 1, (y & 3) << 1, reference, chunk.nx, ref state);
			return vectorCost + sampleCost;
		}

		private static void CheckNeighbours(int step, int centerY, int centerX, ref uint bestCost, ref int bestY, ref int bestX, int minX, int maxX, int minY, int maxY, ChunkContext chunk, MacroblockInfo block, int weight, Channel channel, int[][] costTables, int[] costOffsets, int predY, int predX, HandleRef reference, ref uint state)
		{
			uint left = 0u;
			uint right = 0u;
			uint up = 0u;
			uint down = 0u;
			uint diagonal = 0u;
			RefineSubPel(ref left, centerY, centerX - step, ref bestCost, ref bestY, ref bestX, minX, maxX, minY, maxY, chunk, block, weight, channel, costTables, costOffsets, predY, predX, reference, ref state);
			RefineSubPel(ref right, centerY, centerX + step, ref bestCost, ref bestY, ref bestX, minX, maxX, minY, maxY, chunk, block, weight, channel, costTables, costOffsets, predY, predX, reference, ref state);
			RefineSubPel(ref up, centerY - step, centerX, ref bestCost, ref bestY, ref bestX, minX, maxX, minY, maxY, chunk, block, weight, channel, costTables, costOffsets, predY, predX, reference, ref state);
			RefineSubPel(ref down, centerY + step, centerX, ref bestCost, ref bestY, ref bestX, minX, maxX, minY, maxY, chunk, block, weight, channel, costTables, costOffsets, predY, predX, reference, ref state);
			// The diagonal probe leans toward the cheaper vertical and horizontal sides. On a tie
			// it takes +step, and it moves away from any side that was out of bounds.
			int diagonalY = up < down ? centerY - step : centerY + step;
			int diagonalX = left < right ? centerX - step : centerX + step;
			RefineSubPel(ref diagonal, diagonalY, diagonalX, ref bestCost, ref bestY, ref bestX, minX, maxX, minY, maxY, chunk, block, weight, channel, costTables, costOffsets, predY, predX, reference, ref state);
		}

		public static int EvaluateCost(DecoderContext bounds, ChunkContext chunk, MacroblockInfo block, BitCursor vector, BitCursor predicted, int weight, Channel channel, int[][] costTables, int[] costOffsets)
		{
			uint bestCost = 0u;
			bestCost = (uint)NumericBounds.IntMaxValue;
			HandleRef current = new HandleRef(block.Ⴐ, block.ld + vector.Ⴗ * block.le + vector.Ⴓ);
			HandleRef reference = new HandleRef(chunk.nv, chunk.nw);
			int predY = predicted.Ⴗ >> 1;
			int predX = predicted.Ⴓ >> 1;
			// From here on the search works in quarter units, so the starting vector is multiplied
			// by 4.
			int bestY = vector.Ⴗ << 2;
			int bestX = vector.Ⴓ << 2;
			int centerY = bestY;
			int centerX = bestX;
			uint state = 0u;
			uint halfPelSteps = 4u;
			uint quarterPelSteps = 4u;
			// The window is the bounds (scaled to quarter units) clamped to at most 1023 quarter
			// units either side of the prediction.
			int minX = Math.Max(bounds.ႷႤ << 2, (predicted.Ⴓ >> 1) - 1023);
			int maxX = Math.Min(bounds.ႷႠ << 2, (predicted.Ⴓ >> 1) + 1023);
			int minY = Math.Max(bounds.ႷႭ << 2, (predicted.Ⴗ >> 1) - 1023);
			int maxY = Math.Min(bounds.ႷႥ << 2, (predicted.Ⴗ >> 1) + 1023);
			vector.Ⴗ <<= 3;
			vector.Ⴓ <<= 3;
			// The starting cost is the channel cost at the unshifted position plus the weighted
			// vector cost of the shifted vector.
			bestCost = channel.cip(current, block.le, reference, chunk.nx, ref state);
			bestCost += (uint)ComputeWeightedSum(vector, predicted, costTables, costOffsets, weight);

			while (true)
			{
				// Runs at most four passes, stopping early once a pass leaves the centre as the
				// best. Either way, the centre ends equal to the best position.
				CheckNeighbours(2, centerY, centerX, ref bestCost, ref bestY, ref bestX, minX, maxX, minY, maxY, chunk, block, weight, channel, costTables, costOffsets, predY, predX, reference, ref state);
				if (centerY == bestY && centerX == bestX)
				{
					break;
				}
				centerY = bestY;
				centerX = bestX;
				if (--halfPelSteps == 0u)
				{
					break;
				}
			}

			// The pre-decrement allows at most three quarter-step passes.
			while (--quarterPelSteps != 0u)
			{
				CheckNeighbours(1, centerY, centerX, ref bestCost, ref bestY, ref bestX, minX, maxX, minY, maxY, chunk, block, weight, channel, costTables, costOffsets, predY, predX, reference, ref state);
				if (centerY == bestY && centerX == bestX)
				{
					break;
				}
				centerY = bestY;
				centerX = bestX;
			}

			// The result is stored back doubled, giving eighth units.
			vector.Ⴗ = (short)(bestY << 1);
			vector.Ⴓ = (short)(bestX << 1);
			// (1 << ႥႥ + 3) parses as 1 << (ႥႥ + 3). Any result above that limit minus 8 rejects
			// the vector with int.MaxValue.
			if (GarriTor.MP4Toolkit.AMRWPDecoderSpecificInfoBox.Ⴄ(vector.Ⴓ - predicted.Ⴓ, 459, 458) > (1 << RateLimits.ႥႥ + 3) - 8)
			{
				return NumericBounds.IntMaxValue;
			}
			if (GarriTor.MP4Toolkit.AMRWPDecoderSpecificInfoBox.Ⴄ(vector.Ⴗ - predicted.Ⴗ, 145, 144) > (1 << RateLimits.ႥႥ + 3) - 8)
			{
				return NumericBounds.IntMaxValue;
			}
			return (int)bestCost;
		}
	}
}
