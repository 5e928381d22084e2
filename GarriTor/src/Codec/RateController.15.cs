/*
 * Measures pixel error between source blocks and their reference or prediction blocks, picks a
 * prediction mode by weighted rate plus distortion, and searches for the level whose result on a
 * horizontal band of the plane shows the least error. SearchBestMatch pairs a rate from a cost
 * table with a distortion from EvaluateMatchCost for each candidate mode. DecodeBlockCoefficients
 * bounds its search with ReadCodedLevel and ReadCodedRun. It scores each trial level with
 * ComputeBlockError and restores the plane from the encoder's work plane between trials.
 */
using System;

namespace Codec
{
	internal static partial class RateController
	{
		/// <summary>
		/// Shifting left by 3 multiplies both components by 8, so a component of 5 becomes 40; the
		/// other arguments are not read and the result is always 0.
		/// </summary>
		public static int ScaleVectorsByEight(DecoderContext context, ChunkContext chunk, MacroblockInfo block, BitCursor vector, BitCursor other, int value, Channel channel, int[][] table, int[] values)
		{
			vector.Y <<= 3;
			vector.X <<= 3;
			return 0;
		}

		/// <summary>
		/// The motion vector is read in eighths: for X = -11, -11 &amp; 7 gives 5 and -11 &gt;&gt;
		/// 3 gives -2, and -2 * 8 + 5 = -11. The whole part moves the reference pointer; a nonzero
		/// fraction in either axis selects the sub-pixel path.
		/// </summary>
		internal static int ComputeBlockCost(DecoderContext context, Channel channel, ref uint cost)
		{
			ChunkContext chunk = (ChunkContext)context.Planes[0];
			MacroblockInfo block = (MacroblockInfo)context.Reference.Blocks[0];
			HandleRef source = new HandleRef(chunk.Pixels, chunk.Offset);
			int sourceStride = chunk.Stride;
			HandleRef reference = new HandleRef(block.Source);
			reference.Advance(block.Position.Offset + block.BlockOffset);
			int referenceStride = block.Stride;
			int fractionX = block.Motion.Prediction.Vector.X & 7;
			int fractionY = block.Motion.Prediction.Vector.Y & 7;
			reference += (block.Motion.Prediction.Vector.Y >> 3) * block.Stride + (block.Motion.Prediction.Vector.X >> 3);
			if ((fractionX | fractionY) == 0)
			{
				return (int)channel.FullPixelCost(source, sourceStride, reference, referenceStride, ref cost);
			}
			// SubPixelCost takes the reference before the source, the reverse of FullPixelCost.
			return (int)channel.SubPixelCost(reference, referenceStride, fractionX, fractionY, source, sourceStride, ref cost);
		}

		/// <summary>
		/// Always covers a 16 by 16 block whatever size says, and returns the sum of squared
		/// differences minus the square of their sum over 256. If every difference is 3, squares is
		/// 2304 and the sum is 768, so 768 * 768 / 256 = 2304 cancels it to 0: a uniform offset
		/// costs nothing.
		/// </summary>
		public static uint SumAbsoluteDifferences(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, int size)
		{
			uint squares = 0u;
			int sum = 0;
			for (int row = 0; row < 16; row++)
			{
				for (int column = 0; column < 16; column++)
				{
					int difference = source.ByteAt(column) - reference.ByteAt(column);
					sum += difference;
					squares += (uint)(difference * difference);
				}
				source += sourceStride;
				reference += referenceStride;
			}
			// The long cast is needed because the sum can reach 65280, whose square overflows an
			// int.
			squares -= (uint)((long)sum * sum / 256);
			return squares;
		}

		/// <summary>
		/// Always covers a 4 by 4 block; at most 16 * 255 * 255 = 1040400, so an int total cannot
		/// overflow.
		/// </summary>
		public static uint SumSquaredDifferences(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, int size)
		{
			int total = 0;
			for (int row = 0; row < 4; row++)
			{
				for (int column = 0; column < 4; column++)
				{
					int difference = source.ByteAt(column) - reference.ByteAt(column);
					total += difference * difference;
				}
				source += sourceStride;
				reference += referenceStride;
			}
			return (uint)total;
		}

		internal static int EvaluateMatchCost(ChunkContext chunk, MacroblockInfo block, StringTable table)
		{
			HandleRef source = new HandleRef(chunk.Pixels, chunk.Offset);
			HandleRef prediction = new HandleRef(block.PredictionPixels, block.PredictionOffset);
			// The prediction buffer is read with a fixed stride of 16.
			return (int)table.Depth(source, chunk.Stride, prediction, 16, int.MaxValue);
		}

		/// <summary>
		/// Rate uses a context-indexed cost table when the reference mode is 0, and a default table
		/// otherwise. Each candidate mode rebuilds the prediction before it is measured.
		/// </summary>
		internal static int SearchBestMatch(TrackState track, DecoderContext context, ChunkContext chunk, MacroblockInfo block, ref BlockData bestMode, BlockData firstIndex, BlockData secondIndex, sbyte[] leftModes, int leftOffset, sbyte[] topModes, int topOffset, ref int bestRate, ref int bestDistortion)
		{
			int bestCost = NumericBounds.IntMaxValue;
			uint[] costs;
			if ((int)context.Reference.Mode == 0)
			{
				costs = (uint[])context.ModeCosts[(int)firstIndex][(int)secondIndex];
			}
			else
			{
				costs = (uint[])context.DefaultModeCosts;
			}
			for (BlockData mode = BlockData.First; (int)mode <= 3; mode = (BlockData)((int)mode + 1))
			{
				int rate = (int)costs[(int)mode];
				BitPacker.SelectPartition(block, (int)mode, block.PredictionPixels, block.PredictionOffset);
				int distortion = EvaluateMatchCost(chunk, block, track.Cursor);
				// Shift binds looser than +, so this is (128 + rate * RateFactor) >> 8, rounded:
				// rate 300 with factor 200 gives 60128 >> 8 = 234.
				int cost = (128 + rate * context.RateFactor >> 8) + context.DistortionFactor * distortion;
				// Strict less-than keeps the earlier mode on a tie.
				if (cost < bestCost)
				{
					bestRate = rate;
					bestDistortion = distortion;
					bestCost = cost;
					bestMode = mode;
				}
			}
			block.Motion.Partition = bestMode;
			RaiseBlockEvents(track, context, chunk, block, (int)block.Motion.Partition);
			return bestCost;
		}

		/// <summary>
		/// The band is height &gt;&gt; (shift + 4) rows, at least 1, times 16, starting 8 rows
		/// above row (height &gt;&gt; 5) * 16. For height 480 and shift 3, rows is 48, the start
		/// row is 232, and 64 rows are copied to the same offset in the target.
		/// </summary>
		public static void CopyPredictedBlock(EventHub source, EventHub target, int shift)
		{
			int height = source.Height;
			int stride = source.Stride;
			int rows = height >> shift + 4;
			if (rows < 1)
			{
				rows = 1;
			}
			rows <<= 4;
			int start = stride * ((height >> 5) * 16 - 8);
			int sourceIndex = source.Plane.Offset + start;
			int targetIndex = target.Plane.Offset + start;
			ArrayUtil.CopyRange<Array, Array>((byte[])source.Plane.Data, sourceIndex, (byte[])target.Plane.Data, targetIndex, stride * (rows + 16), 941, 'ϙ');
		}

		/// <summary>
		/// Uses the same band height as CopyPredictedBlock but starts exactly at row (target.Height
		/// &gt;&gt; 5) * 16 in both planes, summing one Origin result per 16 by 16 block.
		/// </summary>
		internal static int ComputeBlockError(EventHub source, EventHub target, int shift, StringTable table)
		{
			int total = 0;
			HandleRef sourcePixels = new HandleRef(source.Plane);
			HandleRef targetPixels = new HandleRef(target.Plane);
			int rows = source.Height >> shift + 4;
			if (rows < 1)
			{
				rows = 1;
			}
			rows <<= 4;
			int sourceStart = source.Stride * (target.Height >> 5) * 16;
			int targetStart = target.Stride * (target.Height >> 5) * 16;
			sourcePixels += sourceStart;
			targetPixels += targetStart;
			for (int row = 0; row < rows; row += 16)
			{
				for (int column = 0; column < source.Width; column += 16)
				{
					uint cost = 0u;
					total += (int)table.Origin(new HandleRef(sourcePixels, column), source.Stride, new HandleRef(targetPixels, column), target.Stride, ref cost);
				}
				sourcePixels += 16 * source.Stride;
				targetPixels += 16 * target.Stride;
			}
			return total;
		}

		/// <summary>
		/// Lower bound for the level search: 0 for the listed reference-refresh case or a base of 6
		/// or less, 1 up to 16, otherwise base / 8, so 40 gives 5.
		/// </summary>
		internal static int ReadCodedLevel(ref Encoder encoder, int baseLevel)
		{
			if (encoder.SecondaryReferenceActive != 0 && encoder.FrameState.RefreshPrimary != 0 && encoder.FrameState.RefreshSecondary == 0)
			{
				return 0;
			}
			if (baseLevel <= 6)
			{
				return 0;
			}
			if (baseLevel <= 16)
			{
				return 1;
			}
			return baseLevel / 8;
		}

		/// <summary>
		/// Upper bound: MaxLevel, or three quarters of it when IntraRating exceeds 8, so a MaxLevel
		/// of 64 gives 48.
		/// </summary>
		internal static int ReadCodedRun(ref Encoder encoder, int baseLevel)
		{
			int limit = RateLimits.MaxLevel;
			if (encoder.IntraRating > 8u)
			{
				limit = RateLimits.MaxLevel * 3 / 4;
			}
			return limit;
		}

		public static void DecodeBlockCoefficients(EventHub source, Encoder encoder)
		{
			BlockContext frame = (BlockContext)encoder.FrameState;
			int bestLevel = frame.Level;
			// The plane is saved into WorkPlane here, and it is restored after each measurement so
			// every trial level starts from the same plane.
			BlockTransfer(frame.Plane, encoder.WorkPlane, 3);
			if ((int)frame.FrameType == 0)
			{
				frame.Sharpness = 0;
			}
			else
			{
				frame.Sharpness = encoder.Options.Sharpness;
			}
			int minLevel = ReadCodedLevel(ref encoder, frame.BaseQuality);
			int maxLevel = ReadCodedRun(ref encoder, frame.BaseQuality);
			if (frame.Level < minLevel)
			{
				frame.Level = minLevel;
			}
			else if (frame.Level > maxLevel)
			{
				frame.Level = maxLevel;
			}
			int level = frame.Level;
			bestLevel = level;
			BitPacker.ApplyLevel(frame, encoder.Shared.Matrices, level, 0, 3);
			frame.LastFrameType = frame.FrameType;
			frame.LastFilterType = frame.FilterType;
			frame.LastSharpness = frame.Sharpness;
			int bestError = ComputeBlockError(source, frame.Plane, 3, encoder.Metrics.Table);
			BlockTransfer(encoder.WorkPlane, frame.Plane, 3);
			// Steps are 2 above level 10 and 1 otherwise, so 14 goes to 12 and then 10, 9 and 8.
			// The downward walk stops at the first trial that does not improve.
			level -= 1 + (level > 10 ? 1 : 0);
			while (level >= minLevel)
			{
				BitPacker.ApplyLevel(frame, encoder.Shared.Matrices, level, 0, 3);
				frame.LastFrameType = frame.FrameType;
				frame.LastFilterType = frame.FilterType;
				frame.LastSharpness = frame.Sharpness;
				int error = ComputeBlockError(source, frame.Plane, 3, encoder.Metrics.Table);
				BlockTransfer(encoder.WorkPlane, frame.Plane, 3);
				if (error >= bestError)
				{
					break;
				}
				bestError = error;
				bestLevel = level;
				level -= 1 + (level > 10 ? 1 : 0);
			}
			// The step size here is judged from the level where the downward loop stopped, not
			// from frame.Level.
			level = frame.Level + (1 + (level > 10 ? 1 : 0));
			if (bestLevel == frame.Level)
			{
				// The upward search runs only when no lower level won, and a trial must beat the
				// best error less 1/1024 of it: 10240 becomes 10230.
				bestError -= bestError >> 10;
				while (level < maxLevel)
				{
					BitPacker.ApplyLevel(frame, encoder.Shared.Matrices, level, 0, 3);
					frame.LastFrameType = frame.FrameType;
					frame.LastFilterType = frame.FilterType;
					frame.LastSharpness = frame.Sharpness;
					int error = ComputeBlockError(source, frame.Plane, 3, encoder.Metrics.Table);
					BlockTransfer(encoder.WorkPlane, frame.Plane, 3);
					if (error >= bestError)
					{
						break;
					}
					bestError = error - (error >> 10);
					bestLevel = level;
					level += 1 + (level > 10 ? 1 : 0);
				}
			}
			frame.Level = bestLevel;
			if (frame.Level < minLevel)
			{
				frame.Level = minLevel;
			}
			if (frame.Level > maxLevel)
			{
				frame.Level = maxLevel;
			}
		}

		/// <summary>
		/// Copies four entries of row 1 as sbyte; values outside -128..127 wrap.
		/// </summary>
		public static void CopyChromaMatrix(ref Encoder encoder, int index)
		{
			MatrixHolder matrix = (MatrixHolder)encoder.Shared.Matrices;
			matrix.Values[1][0] = (sbyte)encoder.ChromaLevels[1][0];
			matrix.Values[1][1] = (sbyte)encoder.ChromaLevels[1][1];
			matrix.Values[1][2] = (sbyte)encoder.ChromaLevels[1][2];
			matrix.Values[1][3] = (sbyte)encoder.ChromaLevels[1][3];
		}
	}
}
