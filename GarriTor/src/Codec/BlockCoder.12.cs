/*
 * Scores candidate predictions of pixel blocks and keeps the cheapest. DispatchPrediction splits a
 * vector into whole and eighth-sample parts and picks a whole-sample or sub-sample cost function.
 * ComputeBlockError and ComputeSquaredError measure 16x16 and 4x4 differences. EstimateBitCost
 * tries four modes and weighs bits against distortion. EncodeSliceData steps the value in info.ႭႠ
 * down and then up between limits from GetRefIndexLimit and GetChromaLimit. Each trial calls
 * ArrayHelpers.Ⴀ, then ComputeMotionCost, then ActiveReader with its first two arguments in the
 * reverse order of the call made before the search.
 */
using System;

namespace Codec
{
	internal static partial class BlockCoder
	{
		public static int ShiftBlockScale(BlockState state, BlockContext context, BlockSize size, CharTable scale, CharTable unusedTable, int mode, CostFunction cost, int[][] vectors, int[] costs)
		{
			// Both components are multiplied by 8 (5 becomes 40), and the method always returns 0.
			scale.Ⴍ <<= 3;
			scale.Ⴗ <<= 3;
			return 0;
		}

		internal static int DispatchPrediction(BlockState state, CostFunction cost, ref uint result)
		{
			BlockContext source = (BlockContext)state.Ⴃ[0];
			BlockSize target = (BlockSize)state.Ⴅ.lo[0];
			Codec.BitReader sourceReader = new Codec.BitReader(source.Ⴓ, source.nz);
			int sourceStride = source.oa;
			Codec.BitReader targetReader = new Codec.BitReader(target.lg);
			targetReader.ႠႥ(target.li.oc + target.lh);
			int targetStride = target.Ⴈ;
			// The low three bits are an eighth-sample fraction and the rest is a whole offset, so
			// 21 gives fraction 5 and whole offset 2.
			int fractionX = target.ll.Ⴀ.Ⴃ.Ⴗ & 7;
			int fractionY = target.ll.Ⴀ.Ⴃ.Ⴍ & 7;
			// Moves the target reader by whole rows times the stride plus whole columns.
			targetReader = targetReader + ((target.ll.Ⴀ.Ⴃ.Ⴍ >> 3) * target.Ⴈ + (target.ll.Ⴀ.Ⴃ.Ⴗ >> 3));
			// With no fraction the blocks are compared directly through Ⴗ; otherwise Ⴅ receives
			// both fractions.
			if ((fractionX | fractionY) == 0)
			{
				return (int)cost.Ⴗ.Invoke(sourceReader, sourceStride, targetReader, targetStride, ref result);
			}
			return (int)cost.Ⴅ.Invoke(targetReader, targetStride, fractionX, fractionY, sourceReader, sourceStride, ref result);
		}

		/// <summary>
		/// Returns the sum of squared differences minus sum²/256, which removes any constant
		/// offset. If every difference is 3, that is 2304 − 768²/256 = 0.
		/// </summary>
		public static uint ComputeBlockError(Codec.BitReader source, int sourceStride, Codec.BitReader target, int targetStride, int reserved)
		{
			uint squares = 0u;
			int sum = 0;
			for (int row = 0; row < 16; row++)
			{
				for (int column = 0; column < 16; column++)
				{
					int difference = source.ႠႨ(column) - target.ႠႨ(column);
					sum += difference;
					squares += (uint)(difference * difference);
				}
				source += sourceStride;
				target += targetStride;
			}
			// The product is taken as long because sum can reach ±65280, whose square overflows
			// int.
			squares -= (uint)((long)sum * sum / 256);
			return squares;
		}

		/// <summary>
		/// Plain sum of squared differences over 4x4 samples, with no mean removed.
		/// </summary>
		public static uint ComputeSquaredError(Codec.BitReader source, int sourceStride, Codec.BitReader target, int targetStride, int reserved)
		{
			int total = 0;
			for (int row = 0; row < 4; row++)
			{
				for (int column = 0; column < 4; column++)
				{
					int difference = source.ႠႨ(column) - target.ႠႨ(column);
					total += difference * difference;
				}
				source += sourceStride;
				target += targetStride;
			}
			return (uint)total;
		}

		internal static int InvokeBlockCost(BlockContext context, BlockSize size, BitReader2 costs)
		{
			Codec.BitReader source = new Codec.BitReader(context.Ⴓ, context.nz);
			Codec.BitReader target = new Codec.BitReader(size.Ⴄ, size.ld);
			// The source uses context.oa as its stride, while the target block is read with a
			// fixed stride of 16.
			return (int)costs.chf.Invoke(source, context.oa, target, 16, int.MaxValue);
		}

		internal static int EstimateBitCost(ResidualContext residual, BlockState state, BlockContext context, BlockSize size, ref Opcode bestMode, Opcode list, Opcode index, sbyte[] coefficientsA, int offsetA, sbyte[] coefficientsB, int offsetB, ref int bestBits, ref int bestDistortion)
		{
			int bestCost = BitstreamLimits.bzo;
			uint[] bitCosts;
			// Picks the bit-cost table from nn by list and index when state.Ⴅ.lt is 0; otherwise
			// it uses no.
			if ((int)state.Ⴅ.lt == 0)
			{
				bitCosts = state.nn[(int)list][(int)index] as uint[];
			}
			else
			{
				bitCosts = state.no as uint[];
			}
			// The comparison is strict, so on a tie the mode tried first is kept.
			for (Opcode mode = Opcode.Nop; (int)mode <= 3; mode++)
			{
				int bits = (int)bitCosts[(int)mode];
				// Builds the prediction for this mode into size.Ⴄ before it is scored.
				ArrayHelpers.ႷႷ(size, (int)mode, size.Ⴄ, size.ld);
				int distortion = InvokeBlockCost(context, size, residual.Ⴗ);
				// Rounded (bits·ႳႨ)/256 plus weighted distortion; bits 100 with ႳႨ 512 gives
				// (128+51200)>>8 = 200.
				int total = (128 + bits * state.ႳႨ >> 8) + state.ႳႳ * distortion;
				if (total < bestCost)
				{
					bestBits = bits;
					bestDistortion = distortion;
					bestCost = total;
					bestMode = mode;
				}
			}
			size.ll.Ⴗ = bestMode;
			// The chosen mode is stored before EmitSampleUpdate runs, so the update uses it.
			EmitSampleUpdate(residual, state, context, size, (int)size.ll.Ⴗ);
			return bestCost;
		}

		public static void CopyPredictedBlock(DecoderContext source, DecoderContext target, int shift)
		{
			int width = source.tc;
			int stride = source.td;
			// The row count is at least 1 and a multiple of 16; width 480 with shift 3 gives
			// 480>>7 = 3, then 48 rows.
			int rows = width >> (shift + 4);
			if (rows < 1)
			{
				rows = 1;
			}
			rows <<= 4;
			// For width 480 the start is stride·(15·16 − 8), which is 232 rows in.
			int offset = stride * ((width >> 5) * 16 - 8);
			byte[] sourceData = (byte[])source.th.Ⴃ;
			int sourceOffset = source.th.oc + offset;
			byte[] targetData = target.th.Ⴃ as byte[];
			int targetOffset = target.th.oc + offset;
			ႳႤ.ႷႳ<Array, Array>(sourceData, sourceOffset, targetData, targetOffset, stride * (rows + 16), 'ȭ', 515);
		}

		internal static int ComputeMotionCost(DecoderContext source, DecoderContext target, int shift, BitReader2 costs)
		{
			int total = 0;
			Codec.BitReader sourceReader = new Codec.BitReader(source.th);
			Codec.BitReader targetReader = new Codec.BitReader(target.th);
			int rows = source.tc >> (shift + 4);
			if (rows < 1)
			{
				rows = 1;
			}
			rows <<= 4;
			// Both start offsets use target.tc, so the two readers begin on the same row index.
			int sourceOffset = source.td * (target.tc >> 5) * 16;
			int targetOffset = target.td * (target.tc >> 5) * 16;
			sourceReader = sourceReader + sourceOffset;
			targetReader = targetReader + targetOffset;
			for (int row = 0; row < rows; row += 16)
			{
				for (int column = 0; column < source.ta; column += 16)
				{
					uint blockCost = 0u;
					total += (int)costs.chb.Invoke(new Codec.BitReader(sourceReader, column), source.td, new Codec.BitReader(targetReader, column), target.td, ref blockCost);
				}
				sourceReader = sourceReader + 16 * source.td;
				targetReader = targetReader + 16 * target.td;
			}
			return total;
		}

		internal static int GetRefIndexLimit(ref EncoderState state, int value)
		{
			// Returns 0 outright when this combination of state flags holds.
			if (state.cbh != 0 && state.cau.ႣႭ != 0 && state.cau.ႣႣ == 0)
			{
				return 0;
			}
			if (value <= 6)
			{
				return 0;
			}
			if (value <= 16)
			{
				return 1;
			}
			// For example, 40 gives 5.
			return value / 8;
		}

		internal static int GetChromaLimit(ref EncoderState state, int value)
		{
			if (state.cfr <= 8u)
			{
				return BitFlags.ႷႣ;
			}
			// Uses integer division, and the value argument plays no part.
			return BitFlags.ႷႣ * 3 / 4;
		}

		public static void EncodeSliceData(DecoderContext context, EncoderState state)
		{
			BlockInfo info = state.cau;
			ActiveReader(info.Ⴈ, state.cbp, 3);
			// ႣႤ takes state.cax.ru only when qa is nonzero.
			if ((int)info.qa != 0)
			{
				info.ႣႤ = state.cax.ru;
			}
			else
			{
				info.ႣႤ = 0;
			}
			int minimum = GetRefIndexLimit(ref state, info.ႷႼ);
			int maximum = GetChromaLimit(ref state, info.ႷႼ);
			if (info.ႭႠ < minimum)
			{
				info.ႭႠ = minimum;
			}
			if (info.ႭႠ > maximum)
			{
				info.ႭႠ = maximum;
			}
			int value = info.ႭႠ;
			int bestValue = value;
			ArrayHelpers.Ⴀ(info, state.cat.Ⴅ, value, 0, 3);
			info.pz = info.qa;
			info.qh = info.qi;
			info.ႭႼ = info.ႣႤ;
			int bestCost = ComputeMotionCost(context, info.Ⴈ, 3, state.cft.Ⴗ);
			ActiveReader(state.cbp, info.Ⴈ, 3);
			// The step is 2 above 10 and 1 otherwise, so 12 goes to 10 and 10 goes to 9.
			value -= 1 + (value > 10 ? 1 : 0);
			int cost;
			while (value >= minimum)
			{
				ArrayHelpers.Ⴀ(info, state.cat.Ⴅ, value, 0, 3);
				info.pz = info.qa;
				info.qh = info.qi;
				info.ႭႼ = info.ႣႤ;
				cost = ComputeMotionCost(context, info.Ⴈ, 3, state.cft.Ⴗ);
				ActiveReader(state.cbp, info.Ⴈ, 3);
				// The search stops at the first value that does not improve the cost.
				if (cost >= bestCost)
				{
					break;
				}
				bestCost = cost;
				bestValue = value;
				value -= 1 + (value > 10 ? 1 : 0);
			}
			value = info.ႭႠ + (1 + (value > 10 ? 1 : 0));
			// The upward search runs only when no lower value beat the starting one.
			if (bestValue == info.ႭႠ)
			{
				// Trimming 1/1024 off the best cost means a higher value must win by a margin;
				// 10240 becomes 10230.
				bestCost -= bestCost >> 10;
				while (value < maximum)
				{
					ArrayHelpers.Ⴀ(info, state.cat.Ⴅ, value, 0, 3);
					info.pz = info.qa;
					info.qh = info.qi;
					info.ႭႼ = info.ႣႤ;
					cost = ComputeMotionCost(context, info.Ⴈ, 3, state.cft.Ⴗ);
					ActiveReader(state.cbp, info.Ⴈ, 3);
					if (cost >= bestCost)
					{
						break;
					}
					bestCost = cost - (cost >> 10);
					bestValue = value;
					value += 1 + (value > 10 ? 1 : 0);
				}
			}
			// The result is clamped again, since the search can end outside the limits.
			info.ႭႠ = bestValue;
			if (info.ႭႠ < minimum)
			{
				info.ႭႠ = minimum;
			}
			if (info.ႭႠ > maximum)
			{
				info.ႭႠ = maximum;
			}
		}

		public static void CopyMotionVectors(ref EncoderState state, int index)
		{
			CoefficientTable table = (CoefficientTable)state.cat.Ⴅ;
			// Four entries of row 1 of cev are narrowed to sbyte and copied into row 1 of mf.
			table.mf[1][0] = (sbyte)state.cev[1][0];
			table.mf[1][1] = (sbyte)state.cev[1][1];
			table.mf[1][2] = (sbyte)state.cev[1][2];
			table.mf[1][3] = (sbyte)state.cev[1][3];
		}
	}
}
