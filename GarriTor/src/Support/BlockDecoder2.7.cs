/*
 * Fills the decoder's coefficient and edge tables from the bitstream, sums a per-block metric over
 * 16x16 blocks of a plane, and resets the macroblock context's counters, weights and offsets.
 * EnsureInitialized runs the shared setup calls once and uses StateCounter as its done flag.
 * ResetContextState clears the context and then calls ResetStateArrays, which writes the default
 * weights and offsets.
 */
using System;

namespace Support
{
	internal static partial class BlockDecoder2
	{
		public static void InitializeTables(DecoderState a)
		{
			DecoderState3 state = (DecoderState3)a.AuxState;
			Array map = BlockMath.CoefficientMap;

			// Walks a 10x10 grid of coefficient blocks and decodes each into the matching slot of
			// state.Coefficients.
			for (int i = 0; i < 10; i++)
			{
				for (int j = 0; j < 10; j++)
				{
					ReadHuffmanPairs(a.Bitstream.CoefficientBlocks[i][j], 0, state.Coefficients[i][j], 0, map as sbyte[], 0);
				}
			}

			// The same LeftCoefficients source is read twice: once through the coefficient map
			// into the primary table, and once through DcMap into the secondary table.
			ReadHuffmanPairs(a.Bitstream.LeftCoefficients, 0, state.RightState.PrimaryCoefficients, 0, map as sbyte[], 0);
			ReadHuffmanPairs(a.Bitstream.LeftCoefficients, 0, state.RightState.SecondaryCoefficients, 0, BlockMath.DcMap, 0);
			// Index 1 of TopRows and LeftColumns fills RightState, and index 0 fills Window2 and
			// Window3, using the signed reader.
			ReadHuffmanPairsSigned(a.Bitstream.TopRows[1], 0, state.RightState.TopRow, 0, BlockMath.TopMap, 0);
			ReadHuffmanPairsSigned(a.Bitstream.TopRows[0], 0, state.Window2, 0, BlockMath.InnerTopMap, 0);
			ReadHuffmanPairsSigned(a.Bitstream.LeftColumns[1], 0, state.RightState.LeftColumn, 0, BlockMath.LeftMap, 0);
			ReadHuffmanPairsSigned(a.Bitstream.LeftColumns[0], 0, state.Window3, 0, BlockMath.LeftMap, 0);
		}

		/// <summary> Computes the sum of the block metric over all 16x16 blocks of the plane. </summary>
		public static int SumBlockMetricForward(DataHandler a, DataHandler b, ProtocolState2 c)
		{
			int total = 0;

			Point current = new Point(a.Buffer);
			Point reference = new Point(b.Buffer);

			for (int y = 0; y < a.Height; y += 16)
			{
				for (int x = 0; x < a.Width; x += 16)
				{
					uint metric = 0;
					// Adds Tag's return value and ignores the metric it writes back, unlike
					// SumBlockMetricReverse.
					total += (int)c.Tag(new Point(current, x), a.Stride, new Point(reference, x), b.Stride, ref metric);
				}

				// Steps both pointers down 16 rows, each by its own stride, so planes with
				// different strides stay aligned. x is only a column offset within the row.
				current = current + 16 * a.Stride;
				reference = reference + 16 * b.Stride;
			}

			return total;
		}

		/// <summary>
		/// Adds the metric that Tag writes back, not its return value. It skips blocks whose metric
		/// is 8096 or more, so metrics 100, 9000 and 50 give a total of 150.
		/// </summary>
		public static int SumBlockMetricReverse(DataHandler a, DataHandler b, ProtocolState2 c)
		{
			int total = 0;

			Point current = new Point(a.Buffer);
			Point reference = new Point(b.Buffer);
			for (int y = 0; y < a.Height; y += 16)
			{
				for (int x = 0; x < a.Width; x += 16)
				{

					uint metric = 0;
					c.Tag(new Point(current, x), a.Stride, new Point(reference, x), b.Stride, ref metric);

					if (metric >= 8096)
					{
						continue;
					}

					total += (int)metric;
				}

				current = current + 16 * a.Stride;
				reference = reference + 16 * b.Stride;
			}

			return total;
		}

		internal static void ResetStateArrays(DecoderState a)
		{
			// Zeroes both arrays first, so that only the entries set below hold values other than
			// zero.
			a.Bitstream.Context.UseWeights = 1;
			a.Bitstream.Context.UseOffsets = 1;
			BlockMath.Fill(a.Bitstream.Context.Weights, 0, 0, a.Bitstream.Context.Weights.Length);
			BlockMath.Fill(a.Bitstream.Context.Offsets, 0, 0, a.Bitstream.Context.Offsets.Length);
			a.Bitstream.Context.Weights[0] = 2;
			StringValueElement.CopyElement<Array, Array>(a.Bitstream.Context.Weights, a.Bitstream.Context.Weights, 1, 868, 875);
			// With these writes, Weights[0], [2] and [3] end at 2, -2 and -2, and Offsets[0..3]
			// end at 4, -2, 2 and 4.
			a.Bitstream.Context.Weights[2] = -2;
			a.Bitstream.Context.Weights[3] = -2;
			a.Bitstream.Context.Offsets[0] = 4;
			a.Bitstream.Context.Offsets[1] = -2;
			a.Bitstream.Context.Offsets[2] = 2;
			a.Bitstream.Context.Offsets[3] = 4;
		}

		public static void EnsureInitialized()
		{

			// StateCounter is set to 1 only after every setup call has returned, so later calls
			// skip setup.
			if (StateCounter == 0)
			{
				DataHandler.Initialize();
				BlockMath.Initialize();
				InitializeTables();
				InitializeModeTables();
				StateCounter = 1;
			}
		}

		/// <summary> Initializes the macroblock context. </summary>
		internal static void ResetContextState(DecoderState a)
		{
			a.Bitstream.Context.CountA = 0;
			a.Bitstream.Context.CountB = 0;
			a.Bitstream.Context.CountC = 0;
			// Sets every reference flag byte to 255.
			BlockMath.FillBytes(a.Bitstream.Context.ReferenceFlags, 0, (byte)255, a.Bitstream.Context.ReferenceFlags.Length);
			BlockMath.Fill(a.Bitstream.Context.MotionHistory[0], 0, 0, a.Bitstream.Context.MotionHistory[0].Length);
			BlockMath.Fill(a.Bitstream.Context.MotionHistory[1], 0, 0, a.Bitstream.Context.MotionHistory[1].Length);
			a.Bitstream.Context.UseWeights = 0;
			a.Bitstream.Context.UseOffsets = 0;
			BlockMath.Fill(a.Bitstream.Context.Weights, 0, 0, a.Bitstream.Context.Weights.Length);
			BlockMath.Fill(a.Bitstream.Context.Offsets, 0, 0, a.Bitstream.Context.Offsets.Length);
			BlockMath.Fill(a.Bitstream.Context.WeightSums, 0, 0, a.Bitstream.Context.WeightSums.Length);
			BlockMath.Fill(a.Bitstream.Context.OffsetSums, 0, 0, a.Bitstream.Context.OffsetSums.Length);
			// ResetStateArrays sets UseWeights and UseOffsets back to 1 and refills Weights and
			// Offsets, so both flags end at 1.
			ResetStateArrays(a);
		}

		public static void ResetContext2(ref DecoderState a)
		{
			
		}

		internal static void ClearCounter(ref int a)
		{

		}

		internal static void ResetIndex(ref int a)
		{

		}

		internal static void ResetIndexAndFlag(ref int a, ref byte b)
		{

		}

		internal static void ResetIndexAndName(ref int a, ref string b, byte c)
		{
			
		}

		internal static void ResetOffset(ref int a)
		{

		}

		internal static void ResetWindow(ref DecoderState a, int b, int c)
		{
			
		}
	}
}
