/*
 * Runs a two-stage local search for the lowest-cost position of a block, starting from current's
 * coordinates and kept inside a window around predicted. The starting cost is sender.Ⴅ applied to
 * source and target, plus PredictBlock. Each round then probes four cross neighbours and one
 * diagonal through RefineSearch, which is handed the running best cost and best position by
 * reference. A coarse stage with step 2 is followed by a fine stage with step 1, and the chosen
 * position is written back into current.
 */
namespace Codec
{
	internal static partial class ResidueDecoder
	{
		/// <summary>
		/// Returns the best cost found, or IntegerBounds.IntMax when the final position lies too
		/// far from predicted; current.la and current.Ⴐ are changed in both cases.
		/// </summary>
		public static int SearchBlocks(FrameContext frame, BlockInfo block, ChannelBuffer channel, BlockState current, BlockState predicted, int mode, SocketSender sender, int[][] tables, int[] weights)
		{
			uint bestCost = (uint)IntegerBounds.IntMax;
			// The source offset uses current's coordinates before the shift below, with channel.kv
			// as the row stride, so this line must run before current is rescaled.
			BitWriter source = new BitWriter(channel.kt, channel.ku + current.la * channel.kv + current.Ⴐ);
			BitWriter target = new BitWriter(block.nq, block.Ⴄ);
			// Search coordinates are current times 4 and predicted divided by 2: for example,
			// current.la = 3 starts the search at bestRow = 12.
			int predictedRow = predicted.la >> 1;
			int predictedCol = predicted.Ⴐ >> 1;
			int bestRow = current.la << 2;
			int bestCol = current.Ⴐ << 2;
			int row = bestRow;
			int col = bestCol;
			uint costColMinus = 0u;
			uint costColPlus = 0u;
			uint costRowMinus = 0u;
			uint costRowPlus = 0u;
			uint costDiagonal = 0u;
			uint extraBits = 0u;
			uint coarseSteps = 4u;
			uint fineSteps = 4u;

			// Each bound takes the tighter of the frame limit (scaled by 4) and a reach of 1023
			// from the predicted position in search units; the four bounds are passed to every
			// RefineSearch call.
			int colMin = (frame.ႣႷ << 2 > (predicted.Ⴐ >> 1) - 1023) ? frame.ႣႷ << 2 : (predicted.Ⴐ >> 1) - 1023;
			int colMax = (frame.ႣႭ << 2 < (predicted.Ⴐ >> 1) + 1023) ? frame.ႣႭ << 2 : (predicted.Ⴐ >> 1) + 1023;
			int rowMin = (frame.ႣႳ << 2 > (predicted.la >> 1) - 1023) ? frame.ႣႳ << 2 : (predicted.la >> 1) - 1023;
			int rowMax = (frame.ႣႠ << 2 < (predicted.la >> 1) + 1023) ? frame.ႣႠ << 2 : (predicted.la >> 1) + 1023;

			// Scaling by 8 puts current in the same units as the final write-back (best << 1), so
			// PredictBlock sees those units; an unmoved start of 3 is 24 both here and at the end.
			current.la <<= 3;
			current.Ⴐ <<= 3;

			bestCost = sender.Ⴅ.Invoke(source, channel.kv, target, block.nr, ref extraBits);
			bestCost += (uint)PredictBlock(current, predicted, tables, weights, mode);

			// The pre-decrement from 4 allows at most three rounds.
			while (--coarseSteps != 0u)
			{
				RefineSearch(ref costColMinus, row, col - 2, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
				RefineSearch(ref costColPlus, row, col + 2, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
				RefineSearch(ref costRowMinus, row - 2, col, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
				RefineSearch(ref costRowPlus, row + 2, col, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);

				// Ties pick the plus side. Example: costColMinus 5 and costColPlus 3 give 1;
				// costRowMinus 2 and costRowPlus 7 add 0; direction 1 probes row - 2, col + 2.
				uint direction = (uint)((costColMinus < costColPlus ? 0 : 1) + (costRowMinus < costRowPlus ? 0 : 2));
				switch (direction)
				{
					case 0:
						RefineSearch(ref costDiagonal, row - 2, col - 2, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
						break;
					case 1:
						RefineSearch(ref costDiagonal, row - 2, col + 2, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
						break;
					case 2:
						RefineSearch(ref costDiagonal, row + 2, col - 2, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
						break;
					case 3:
						RefineSearch(ref costDiagonal, row + 2, col + 2, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
						break;
				}

				// The search stops once all five probes leave the best position where the round
				// started.
				if (row == bestRow && col == bestCol)
				{
					break;
				}
				row = bestRow;
				col = bestCol;
			}

			// The fine stage starts from the coarse result and reuses the neighbour cost
			// variables; at most three rounds of step 1 follow.
			while (--fineSteps != 0u)
			{
				RefineSearch(ref costColMinus, row, col - 1, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
				RefineSearch(ref costColPlus, row, col + 1, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
				RefineSearch(ref costRowMinus, row - 1, col, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
				RefineSearch(ref costRowPlus, row + 1, col, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);

				uint direction = (uint)((costColMinus < costColPlus ? 0 : 1) + (costRowMinus < costRowPlus ? 0 : 2));
				switch (direction)
				{
					case 0:
						RefineSearch(ref costDiagonal, row - 1, col - 1, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
						break;
					case 1:
						RefineSearch(ref costDiagonal, row - 1, col + 1, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
						break;
					case 2:
						RefineSearch(ref costDiagonal, row + 1, col - 1, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
						break;
					case 3:
						RefineSearch(ref costDiagonal, row + 1, col + 1, ref bestCost, ref bestRow, ref bestCol, colMin, colMax, rowMin, rowMax, block, channel, mode, sender, tables, weights, predictedRow, predictedCol, target, ref extraBits);
						break;
				}

				if (row == bestRow && col == bestCol)
				{
					break;
				}
				row = bestRow;
				col = bestCol;
			}

			// Doubling returns to the scale of predicted, so the difference check below compares
			// matching units.
			current.la = (short)(bestRow << 1);
			current.Ⴐ = (short)(bestCol << 1);

			// Example: if CodecLimits.ႰႰ were 4, limit = (1 << 7) - 8 = 120.
			int limit = (1 << (CodecLimits.ႰႰ + 3)) - 8;
			if (BitMath.Ⴍ(current.Ⴐ - predicted.Ⴐ, 535, 'Ȃ') > limit || BitMath.Ⴍ(current.la - predicted.la, 680, 'ʽ') > limit)
			{
				// The rejection value is returned after current has already been overwritten with
				// the searched position.
				return IntegerBounds.IntMax;
			}
			return (int)bestCost;
		}
	}
}
