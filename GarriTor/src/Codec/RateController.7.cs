/*
 * Motion search, probability snapshot, frame comparison and per-frame reset routines for the
 * encoder, all static members of a partial class. ComputeBlockCost scans a square window of
 * whole-pixel positions around a reference vector, ranking candidates by SAD plus a weighted
 * vector cost and rescoring the winner with Variance. CopyReferencePlanes snapshots the shared
 * probability tables into encoder.Saved. ClearCoderState wipes segmentation and delta settings and
 * then restores the default deltas through ResetBuffers. InitializeOnce builds the global tables
 * once, guarded by ActiveLevel.
 */
namespace Codec {
	internal static partial class RateController {
		public static int ComputeBlockCost(DecoderContext context, ChunkContext chunk, MacroblockInfo info, BitCursor reference, int errorPerBit, int distance, Channel channel, int[][] costTables, int[] costWeights, int[][] sadCostTables, int[] sadCostWeights) {
			HandleRef source = new HandleRef(chunk.BaseSource, chunk.SourceOffset);
			int sourceStride = chunk.SourceStride;
			int predictionStride = info.PredictionStride;
			BitCursor best = info.ModeInfo.Motion.Vector;
			BitCursor current = new BitCursor();
			int bestCost = NumericBounds.IntMaxValue;
			int cost = 0;
			// The reference vector is in eighth-pixel units and the search runs in whole pixels,
			// so it is shifted down by 3; a Row of 40 gives centerRow 5, and a distance of 3 gives
			// rows 2 to 8 before clamping.
			int centerRow = reference.Row >> 3;
			int centerColumn = reference.Column >> 3;
			int rowMin = centerRow - distance;
			int rowMax = centerRow + distance;
			int columnMin = centerColumn - distance;
			int columnMax = centerColumn + distance;
			HandleRef basePrediction = new HandleRef(info.BasePrediction, info.PredictionOffset);
			HandleRef bestAddress = new HandleRef(basePrediction, centerRow * info.PredictionStride + centerColumn);
			best.Row = (short)centerRow;
			best.Column = (short)centerColumn;
			// The center is scored only when it lies strictly inside the context bounds; otherwise
			// bestCost stays at IntMaxValue and the first scanned candidate replaces it.
			if (centerColumn > context.MinColumn && centerColumn < context.MaxColumn && centerRow > context.MinRow && centerRow < context.MaxRow) {
				bestCost = (int)(channel.Sad(new HandleRef(source), sourceStride, new HandleRef(bestAddress), predictionStride, int.MaxValue) + ComputeWeightedSum(reference, reference, sadCostTables, sadCostWeights, errorPerBit));
			}
			// The window is clamped after the center check, so the center test uses the unclamped
			// bounds.
			if (columnMin < context.MinColumn) {
				columnMin = context.MinColumn;
			}
			if (columnMax > context.MaxColumn) {
				columnMax = context.MaxColumn;
			}
			if (rowMin < context.MinRow) {
				rowMin = context.MinRow;
			}
			if (rowMax > context.MaxRow) {
				rowMax = context.MaxRow;
			}
			// The upper bounds are exclusive, so row 8 and the clamped MaxRow and MaxColumn
			// themselves are never scanned.
			for (int row = rowMin; row < rowMax; row++) {
				current.Row = (short)(row << 3);
				HandleRef candidate = new HandleRef(basePrediction, row * predictionStride + columnMin);
				for (int column = columnMin; column < columnMax; column++) {
					// The current bestCost is passed to Sad as its last argument, so the channel's
					// SAD gets the running best on every call.
					cost = (int)channel.Sad(new HandleRef(source), sourceStride, new HandleRef(candidate), predictionStride, bestCost);
					current.Column = (short)(column << 3);
					// current holds the candidate in eighth-pixel units so the vector cost is
					// measured on the same scale as reference.
					cost += ComputeWeightedSum(current, reference, sadCostTables, sadCostWeights, errorPerBit);
					if (cost < bestCost) {
						bestCost = cost;
						best.Row = (short)row;
						best.Column = (short)column;
						bestAddress = candidate;
					}
					candidate = candidate + 1;
				}
			}
			// best stores whole-pixel positions, so they are shifted back to eighth-pixel units
			// before the final vector cost.
			current.Row = (short)(best.Row << 3);
			current.Column = (short)(best.Column << 3);
			uint sse = (uint)cost;
			// IntMaxValue here means no candidate was ever scored below the starting value, so it
			// is returned as is.
			if (bestCost >= NumericBounds.IntMaxValue) {
				return NumericBounds.IntMaxValue;
			}
			// The winner is rescored with Variance and costTables and costWeights instead of the
			// SAD tables used to rank candidates.
			return (int)(channel.Variance(new HandleRef(source), sourceStride, new HandleRef(bestAddress), predictionStride, ref sse) + ComputeWeightedSum(current, reference, costTables, costWeights, errorPerBit));
		}
		public static int ComputeBlockCostSimple(DecoderContext context, ChunkContext chunk, MacroblockInfo info, BitCursor reference, int errorPerBit, int distance, Channel channel, int[] costWeights, int[] sadCostWeights) {
			return NumericBounds.IntMaxValue;
		}
		public static void CopyReferencePlanes(Encoder encoder) {
			BlockContext saved = encoder.Saved;
			sbyte[] tree = BitPacker.PrimaryTree;
			// BlockModeProbs is copied as a 10 by 10 grid, one CopyWithTree call per entry.
			for (int row = 0; row < 10; row++) {
				for (int column = 0; column < 10; column++) {
					CopyWithTree(encoder.Common.BlockModeProbs[row][column], 0, saved.BlockModeProbs[row][column], 0, tree, 0);
				}
			}
			// ModeProbs is copied twice, with different trees, into the secondary ModeProbs and
			// KeyModeProbs.
			CopyWithTree(encoder.Common.ModeProbs, 0, saved.Secondary.ModeProbs, 0, tree, 0);
			CopyWithTree(encoder.Common.ModeProbs, 0, saved.Secondary.KeyModeProbs, 0, BitPacker.KeyFrameTree, 0);
			// Index 1 of the luma and chroma tables goes to saved.Secondary and index 0 goes to
			// the primary saved tables.
			MapWithTree(encoder.Common.LumaProbs[1], 0, saved.Secondary.LumaProbs, 0, BitPacker.SecondaryTree, 0);
			MapWithTree(encoder.Common.LumaProbs[0], 0, saved.LumaProbs, 0, BitPacker.LumaTree, 0);
			MapWithTree(encoder.Common.ChromaProbs[1], 0, saved.Secondary.ChromaProbs, 0, BitPacker.ChromaTree, 0);
			MapWithTree(encoder.Common.ChromaProbs[0], 0, saved.ChromaProbs, 0, BitPacker.ChromaTree, 0);
		}
		public static int SumResidualCost(EventHub source, EventHub destination, StringTable table) {
			int total = 0;
			HandleRef sourceRow = new HandleRef(source.LumaBuffer);
			HandleRef destinationRow = new HandleRef(destination.LumaBuffer);
			// The plane is walked in 16-pixel steps, so a width of 40 is sampled at columns 0, 16
			// and 32, and an edge block can start less than 16 pixels from the border.
			for (int row = 0; row < source.LumaHeight; row += 16) {
				for (int column = 0; column < source.LumaWidth; column += 16) {
					uint sse = 0u;
					// The values returned by Origin are summed, and the sse it writes is ignored.
					total += (int)table.Origin(new HandleRef(sourceRow, column), source.LumaStride, new HandleRef(destinationRow, column), destination.LumaStride, ref sse);
				}
				sourceRow = sourceRow + 16 * source.LumaStride;
				destinationRow = destinationRow + 16 * destination.LumaStride;
			}
			return total;
		}
		public static int SumResidualCostWide(EventHub source, EventHub destination, StringTable table) {
			int total = 0;
			HandleRef sourceRow = new HandleRef(source.LumaBuffer);
			HandleRef destinationRow = new HandleRef(destination.LumaBuffer);
			for (int row = 0; row < source.LumaHeight; row += 16) {
				for (int column = 0; column < source.LumaWidth; column += 16) {
					uint sse = 0u;
					table.Origin(new HandleRef(sourceRow, column), source.LumaStride, new HandleRef(destinationRow, column), destination.LumaStride, ref sse);
					// The sse written by Origin is summed instead, and blocks whose sse is 8096 or
					// more are left out of the total.
					if (sse < 8096u) {
						total += (int)sse;
					}
				}
				sourceRow = sourceRow + 16 * source.LumaStride;
				destinationRow = destinationRow + 16 * destination.LumaStride;
			}
			return total;
		}
		internal static void ResetBuffers(Encoder encoder) {
			// Mode and reference deltas are switched on and flagged for update before the default
			// values are written.
			encoder.Common.Frame.ModeRefDeltaEnabled = 1;
			encoder.Common.Frame.ModeRefDeltaUpdate = 1;
			// Both delta arrays are zeroed first, so every entry not set below ends at 0.
			BitPacker.Fill(encoder.Common.Frame.RefDeltas, 0, (byte)0, encoder.Common.Frame.RefDeltas.Length);
			BitPacker.Fill(encoder.Common.Frame.ModeDeltas, 0, (byte)0, encoder.Common.Frame.ModeDeltas.Length);
			encoder.Common.Frame.RefDeltas[0] = 2;
			XmlSelectBox.CopyElements<System.Array, System.Array>(encoder.Common.Frame.RefDeltas, encoder.Common.Frame.RefDeltas, 1, 461, 'Ǖ');
			encoder.Common.Frame.RefDeltas[2] = -2;
			encoder.Common.Frame.RefDeltas[3] = -2;
			encoder.Common.Frame.ModeDeltas[0] = 4;
			encoder.Common.Frame.ModeDeltas[1] = -2;
			encoder.Common.Frame.ModeDeltas[2] = 2;
			encoder.Common.Frame.ModeDeltas[3] = 4;
		}
		public static void InitializeOnce() {
			if (ActiveLevel != 0) {
				return;
			}
			EventHub.Initialize();
			BitPacker.Initialize();
			InitializeTables();
			BuildOffsetTable();
			// ActiveLevel is set only after all four setup steps, so each later call returns at
			// the guard.
			ActiveLevel = 1;
		}
		internal static void ClearCoderState(Encoder encoder) {
			encoder.Common.Frame.SegmentationEnabled = 0;
			encoder.Common.Frame.UpdateSegmentMap = 0;
			encoder.Common.Frame.UpdateSegmentData = 0;
			// Every segment tree probability is set to 255 and both feature data arrays are
			// zeroed.
			BitPacker.FillBytes(encoder.Common.Frame.SegmentTreeProbs, 0, (byte)255, encoder.Common.Frame.SegmentTreeProbs.Length);
			BitPacker.Fill(encoder.Common.Frame.SegmentFeatureData[0], 0, (byte)0, encoder.Common.Frame.SegmentFeatureData[0].Length);
			BitPacker.Fill(encoder.Common.Frame.SegmentFeatureData[1], 0, (byte)0, encoder.Common.Frame.SegmentFeatureData[1].Length);
			encoder.Common.Frame.ModeRefDeltaEnabled = 0;
			encoder.Common.Frame.ModeRefDeltaUpdate = 0;
			BitPacker.Fill(encoder.Common.Frame.RefDeltas, 0, (byte)0, encoder.Common.Frame.RefDeltas.Length);
			BitPacker.Fill(encoder.Common.Frame.ModeDeltas, 0, (byte)0, encoder.Common.Frame.ModeDeltas.Length);
			// The last-sent delta arrays are zeroed as well as the current ones.
			BitPacker.Fill(encoder.Common.Frame.LastRefDeltas, 0, (byte)0, encoder.Common.Frame.LastRefDeltas.Length);
			BitPacker.Fill(encoder.Common.Frame.LastModeDeltas, 0, (byte)0, encoder.Common.Frame.LastModeDeltas.Length);
			// ResetBuffers runs last so that the current deltas end at their defaults, with
			// ModeRefDeltaEnabled and ModeRefDeltaUpdate back at 1 rather than the 0 set above.
			ResetBuffers(encoder);
		}
		public static void ReleaseContext(ref Encoder encoder) {
		}
		internal static void SkipCounter(ref int counter) {
		}
		internal static void ArrayOps(ref int value) {
		}
		internal static void ApplyFlagByte(ref int value, ref byte flag) {
		}
		internal static void ParseHeaderLine(ref int position, ref string line, byte separator) {
		}
		internal static void StepCounter(ref int counter) {
		}
		internal static void SetRegionBounds(ref Encoder encoder, int start, int end) {
		}
	}
}
