/*
 * Block-level encoder helpers: a full-pel motion search over a clamped window around a predicted
 * vector, then sub-pel refinement; copying of context tables from encoder state into the current
 * block info; a tiled difference sum between two decoder contexts; and setup and reset of the
 * weighted-prediction tables. EstimateMotion scores each candidate as CostFunction distortion plus
 * a vector cost from WeightedPredictionRounded, and writes the winner into the block's search
 * vector. ClearStateArrays zeroes all weight state, then calls InitCoefficientTables to restore
 * its defaults. InitializeOnce runs its setup calls only while pendingCount is zero.
 */
using System;
namespace Codec
{
  internal static partial class BlockCoder
  {
    /// <summary>
    /// Returns the refined cost of the best full-pel candidate, or BitstreamLimits.MaxCost if no
    /// candidate scores below it; block.Search.Best.Vector receives the winning full-pel position
    /// as a side effect.
    /// </summary>
    public static int EstimateMotion(BlockState state, BlockContext source, BlockSize block, CharTable predicted, int factor, int range, CostFunction costs, int[][] refineTable, int[] refineOffsets, int[][] searchTable, int[] searchOffsets)
    {
        global::Codec.BitReader sourcePosition = new global::Codec.BitReader(source.Samples, source.Offset);
        int sourceStride = source.Stride;
        int referenceStride = block.Stride;
        CharTable best = block.Search.Best.Vector as CharTable;
        CharTable candidate = new CharTable();
        int minCost = BitstreamLimits.MaxCost;
        int cost = 0;
        // The predicted vector is in eighth-pel units, and >> 3 gives full-pel; for example
        // predicted.X = 35 gives centerX = 4, so with range 2 the window is minX 2 to maxX 6
        // before clamping.
        int centerY = predicted.Y >> 3;
        int centerX = predicted.X >> 3;
        int minY = centerY - range, maxY = centerY + range, minX = centerX - range, maxX = centerX + range;
        global::Codec.BitReader reference = new global::Codec.BitReader(block.ReferenceSamples, block.ReferenceOffset);
        global::Codec.BitReader bestPosition = new global::Codec.BitReader(reference, centerY * block.Stride + centerX);
        best.Y = (short)centerY;
        best.X = (short)centerX;
        // The center is scored only when strictly inside the state bounds; otherwise minCost stays
        // at MaxCost, and the first scanned candidate below it wins.
        if (centerX > state.MinX && centerX < state.MaxX && centerY > state.MinY && centerY < state.MaxY)
        {
            minCost = (int)(costs.FullPelCost(new global::Codec.BitReader(sourcePosition), sourceStride, new global::Codec.BitReader(bestPosition), referenceStride, int.MaxValue) + WeightedPredictionRounded(predicted, predicted, searchTable, searchOffsets, factor));
        }
        // The window is clamped to the state bounds after the center test, so a center outside
        // those bounds can still lead to candidates inside them.
        minX = Math.Max(minX, state.MinX);
        maxX = Math.Min(maxX, state.MaxX);
        minY = Math.Max(minY, state.MinY);
        maxY = Math.Min(maxY, state.MaxY);
        // Upper bounds are exclusive, so row maxY and column maxX are never scanned.
        for (int y = minY; y < maxY; y++)
        {
            // The candidate is stored back in eighth-pel units (<< 3) so its vector cost is
            // measured in the same units as predicted.
            candidate.Y = (short)(y << 3);
            global::Codec.BitReader position = new global::Codec.BitReader(reference, y * referenceStride + minX);
            for (int x = minX; x < maxX; x++)
            {
                // The current minCost is passed as the last argument to FullPelCost.
                cost = (int)costs.FullPelCost(new global::Codec.BitReader(sourcePosition), sourceStride, new global::Codec.BitReader(position), referenceStride, minCost);
                candidate.X = (short)(x << 3);
                cost += WeightedPredictionRounded(candidate, predicted, searchTable, searchOffsets, factor);
                if (cost < minCost)
                {
                    minCost = cost;
                    best.Y = (short)y;
                    best.X = (short)x;
                    // bestPosition keeps the reference position of the winner, because the sub-pel
                    // stage starts from there.
                    bestPosition = position;
                }
                position = position + 1;
            }
        }
        // best holds full-pel values, so the candidate is rebuilt in eighth-pel units for the
        // refine-table vector cost.
        candidate.Y = (short)(best.Y << 3);
        candidate.X = (short)(best.X << 3);
        // refinedCost starts from the last scanned cost and is passed by ref to SubPelCost.
        uint refinedCost = (uint)cost;
        // No candidate beat MaxCost, so refinement is skipped.
        if (minCost >= BitstreamLimits.MaxCost)
            return BitstreamLimits.MaxCost;
        return (int)(costs.SubPelCost(new global::Codec.BitReader(sourcePosition), sourceStride, new global::Codec.BitReader(bestPosition), referenceStride, ref refinedCost) + WeightedPredictionRounded(candidate, predicted, refineTable, refineOffsets, factor));
    }

    /// <summary>
    /// Returns MaxCost whatever its input, the same value EstimateMotion gives when it finds no
    /// candidate.
    /// </summary>
    public static int EstimateMotionFallback(BlockState state, BlockContext source, BlockSize block, CharTable predicted, int factor, int range, CostFunction costs, int[] table, int[] offsets)
    {
            return BitstreamLimits.MaxCost;
	}

      /// <summary>
      /// Copies the 10 by 10 scan context tables through CoefficientMap, then the coefficient,
      /// sign, level and run tables. Index 0 of the level and run tables goes to the primary fields
      /// and index 1 to the secondary ones, each through its own map.
      /// </summary>
      public static void InitPredictionTables(EncoderState state)
        {
            BlockInfo info = state.CurrentBlockInfo as BlockInfo;
            sbyte[] map = ArrayHelpers.CoefficientMap;
            for (int context = 0; context < 10; context++)
            {
                for (int index = 0; index < 10; index++)
                {
                    CopyContexts(state.Tables.ScanTables[context][index], 0, info.ScanContexts[context][index], 0, map, 0);
                }
            }
            
                CopyContexts(state.Tables.CoefficientTable, 0, info.Secondary.Coefficients, 0, map, 0);
                CopyContexts(state.Tables.CoefficientTable, 0, info.Secondary.Signs, 0, ArrayHelpers.SignMap, 0);
                CopyContextsWide(state.Tables.LevelTables[1], 0, info.Secondary.Levels, 0, ArrayHelpers.LevelMapInter, 0);
                CopyContextsWide(state.Tables.LevelTables[0], 0, info.PrimaryLevels, 0, ArrayHelpers.LevelMapIntra, 0);
                CopyContextsWide(state.Tables.RunTables[1], 0, info.Secondary.Runs, 0, ArrayHelpers.RunMap, 0);
                CopyContextsWide(state.Tables.RunTables[0], 0, info.PrimaryRuns, 0, ArrayHelpers.RunMap, 0);
        }

		/// <summary>
		/// Walks the first context in 16 by 16 tiles, row by row, and sums metric.BlockCost per
		/// tile. For example, width 32 and height 32 gives four tiles. The width, height and
		/// strides of the first context drive the walk, so the second context must cover at least
		/// that area. The do-while runs one tile row even when Height is zero.
		/// </summary>
		public static int SumBlockDifference(DecoderContext first, DecoderContext second, BitReader2 metric)
        {
			int total = 0;
			global::Codec.BitReader firstRow = new global::Codec.BitReader(first.Samples);
			global::Codec.BitReader secondRow = new global::Codec.BitReader(second.Samples);
			int row = 0;
			do
			{
				for (int column = 0; column < first.Width; column += 16)
				{
					// blockCost is a fresh scratch value for each tile; only the returned cost is
					// summed.
					uint blockCost = 0;
					total += (int)metric.BlockCost(new global::Codec.BitReader(firstRow, column), first.Stride, new global::Codec.BitReader(secondRow, column), second.Stride, ref blockCost);
				}
				firstRow = firstRow + 16 * first.Stride;
				secondRow = secondRow + 16 * second.Stride;
				row += 16;
			}
			while (row < first.Height);
			return total;
		}

		/// <summary>
		/// Enables both weight sets and zeroes both offset arrays before writing the default
		/// entries.
		/// </summary>
		internal static void InitCoefficientTables(EncoderState state)
        {
		state.Tables.Weights.PrimaryEnabled = 1;
		state.Tables.Weights.SecondaryEnabled = 1;
		ArrayHelpers.Fill(state.Tables.Weights.PrimaryOffsets, 0, (byte)0, state.Tables.Weights.PrimaryOffsets.Length);
		ArrayHelpers.Fill(state.Tables.Weights.SecondaryOffsets, 0, (byte)0, state.Tables.Weights.SecondaryOffsets.Length);
		state.Tables.Weights.PrimaryOffsets[0] = (ushort)2;
		ArrayHelper.Copy<System.Array,System.Array>(state.Tables.Weights.PrimaryOffsets, state.Tables.Weights.PrimaryOffsets, 1, 886, 838);
		// These writes follow the Copy call, so entries 2 and 3 end at -2 whatever it wrote there.
		state.Tables.Weights.PrimaryOffsets[2] = -2;
		state.Tables.Weights.PrimaryOffsets[3] = -2;

		state.Tables.Weights.SecondaryOffsets[0] = (ushort)4;
		state.Tables.Weights.SecondaryOffsets[1] = -2;
		state.Tables.Weights.SecondaryOffsets[2] = (ushort)2;
		state.Tables.Weights.SecondaryOffsets[3] = (ushort)4;
	}
    /// <summary>
    /// pendingCount is set only after all four calls return, so if one throws, the next call runs
    /// the whole setup again.
    /// </summary>
    public static void InitializeOnce()
    {
        if (pendingCount != 0)
            return;
        DecoderContext.Initialize();
        ArrayHelpers.Initialize();
        InitializeTables2();
        InitializeLookup();
        pendingCount = 1;
    }
	/// <summary>
	/// The reference map is filled with 255 while the flags, counts, offsets and weights are
	/// zeroed. The closing InitCoefficientTables call then turns both enabled flags back to 1 and
	/// restores the default offsets.
	/// </summary>
	internal static void ClearStateArrays(EncoderState state)
        {
		state.Tables.Weights.ActiveCount = (ushort)0;
		state.Tables.Weights.ReferenceCount = (ushort)0;
		state.Tables.Weights.CurrentIndex = (ushort)0;
		ArrayHelpers.FillBytes(state.Tables.Weights.ReferenceMap, 0, (byte)255, state.Tables.Weights.ReferenceMap.Length);
		ArrayHelpers.Fill(state.Tables.Weights.ReferenceFlags[0], 0, (byte)0, state.Tables.Weights.ReferenceFlags[0].Length);
		ArrayHelpers.Fill(state.Tables.Weights.ReferenceFlags[1], 0, (byte)0, state.Tables.Weights.ReferenceFlags[1].Length);
		state.Tables.Weights.PrimaryEnabled = (byte)0;
		state.Tables.Weights.SecondaryEnabled = (byte)0;
		ArrayHelpers.Fill(state.Tables.Weights.PrimaryOffsets, 0, (byte)0, state.Tables.Weights.PrimaryOffsets.Length);
		ArrayHelpers.Fill(state.Tables.Weights.SecondaryOffsets, 0, (byte)0, state.Tables.Weights.SecondaryOffsets.Length);
		ArrayHelpers.Fill(state.Tables.Weights.PrimaryWeights, 0, (byte)0, state.Tables.Weights.PrimaryWeights.Length);
		ArrayHelpers.Fill(state.Tables.Weights.SecondaryWeights, 0, (byte)0, state.Tables.Weights.SecondaryWeights.Length);
		InitCoefficientTables(state);
	}
    /// <summary>
    /// Leaves state unchanged.
    /// </summary>
    public static void ResetState(ref EncoderState state)
    {
    }
    internal static void ClearCounter(ref int value)
	{
	}

	internal static void ClearOffset(ref int value)
	{
	}

    internal static void ClearFlags(ref int value, ref byte flags)
	{
	}
    internal static void SetLabel(ref int id, ref string label, byte kind)
    {
    }
    internal static void ClearLimit(ref int value)
	{
	}

	/// <summary>
	/// Does nothing with state or either bound.
	/// </summary>
	internal static void SetRegion(ref EncoderState state, int first, int second)
	{
	}
  }
}
