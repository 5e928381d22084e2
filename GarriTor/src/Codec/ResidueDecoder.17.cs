namespace Codec
{
	using System;

	internal static partial class ResidueDecoder
	{
		public static uint ScoreBlock8x8Split(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, ref uint sum, ref int difference)
		{
			ComputeErrorMetrics(source.Buffer, source.Offset, sourceStride, reference.Buffer, reference.Offset, referenceStride, 8, 8, ref sum, ref difference);
			// The shift divides the squared total difference by the pixel count, 64 for 8x8. For
			// example, a difference of 32 removes 32*32>>6 = 16 from sum.
			return (uint)(sum - (difference * difference >> 6));
		}

		public static uint ScoreBlock16x16Split(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, ref uint sum, ref int difference)
		{
			ComputeErrorMetrics(source.Buffer, source.Offset, sourceStride, reference.Buffer, reference.Offset, referenceStride, 0x10, 0x10, ref sum, ref difference);
			return (uint)(sum - (difference * difference >> 8));
		}

		public static uint ScoreBlock16x16(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, ref uint sum)
		{
			uint num = 0;
			int num2 = 0;
			ComputeErrorMetrics(source.Buffer, source.Offset, sourceStride, reference.Buffer, reference.Offset, referenceStride, 0x10, 0x10, ref num, ref num2);
			sum = num;
			// A shift of 8 divides by the 256 pixels of a 16x16 block. The caller's sum receives
			// the uncorrected total.
			return (uint)(num - (num2 * num2 >> 8));
		}

		public static uint ScoreBlock8x16(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, ref uint sum)
		{
			uint num = 0;
			int num2 = 0;
			ComputeErrorMetrics(source.Buffer, source.Offset, sourceStride, reference.Buffer, reference.Offset, referenceStride, 8, 0x10, ref num, ref num2);
			sum = num;
			// A shift of 7 divides by the 128 pixels of an 8x16 or 16x8 block.
			return (uint)(num - (num2 * num2 >> 7));
		}

		public static uint ScoreBlock16x8(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, ref uint sum)
		{
			uint num = 0;
			int num2 = 0;
			ComputeErrorMetrics(source.Buffer, source.Offset, sourceStride, reference.Buffer, reference.Offset, referenceStride, 0x10, 8, ref num, ref num2);
			sum = num;
			return (uint)(num - (num2 * num2 >> 7));
		}

		public static uint ScoreBlock8x8(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, ref uint sum)
		{
			uint num = 0;
			int num2 = 0;
			ComputeErrorMetrics(source.Buffer, source.Offset, sourceStride, reference.Buffer, reference.Offset, referenceStride, 8, 8, ref num, ref num2);
			sum = num;
			return (uint)(num - (num2 * num2 >> 6));
		}

		public static uint ScoreBlock4x4(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, ref uint sum)
		{
			uint num = 0;
			int num2 = 0;
			ComputeErrorMetrics(source.Buffer, source.Offset, sourceStride, reference.Buffer, reference.Offset, referenceStride, 4, 4, ref num, ref num2);
			sum = num;
			// A shift of 4 divides by the 16 pixels of a 4x4 block.
			return (uint)(num - (num2 * num2 >> 4));
		}

		public static uint ScoreBlock16x16Direct(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, ref uint sum)
		{
			uint num = 0;
			int num2 = 0;
			ComputeErrorMetrics(source.Buffer, source.Offset, sourceStride, reference.Buffer, reference.Offset, referenceStride, 0x10, 0x10, ref num, ref num2);
			sum = num;
			// No mean correction is applied, so this returns the same value as sum.
			return num;
		}

		public static void FilterHalfPelRows(byte[] source, int sourceOffset, ushort[] output, uint sourceStride, int tapStep, uint rows, uint columns, int[] taps)
		{
			int outputIndex = 0;
			for (uint row = 0; row < rows; row++)
			{
				for (uint column = 0; column < columns; column++)
				{
					// Adding half of FilterScale before the shift rounds to nearest instead of
					// truncating. The second tap reads tapStep elements ahead, so each row reads
					// one element past the columns it writes.
					output[outputIndex + column] = (ushort)((source[sourceOffset] * taps[0] + source[sourceOffset + tapStep] * taps[1] + CodecLimits.FilterScale / 2) >> CodecLimits.FilterShift);
					sourceOffset++;
				}
				// This skips the unfiltered remainder of the row, so each row starts sourceStride
				// elements after the previous row's start.
				sourceOffset += (int)(sourceStride - columns);
				outputIndex += (int)columns;
			}
		}

		public static void FilterAndPackBlock(ushort[] source, byte[] output, uint sourceStride, uint tapStep, uint rows, uint columns, int[] taps)
		{
			int sourceIndex = 0;
			int outputIndex = 0;
			for (uint row = 0; row < rows; row++)
			{
				for (uint column = 0; column < columns; column++)
				{
					// Here tapStep is the row stride of the intermediate buffer, so the second tap
					// reads the row below. This is why the horizontal pass produces one extra row.
					int value = source[sourceIndex] * taps[0] + source[sourceIndex + tapStep] * taps[1] + CodecLimits.FilterScale / 2;
					output[outputIndex + column] = (byte)(value >> CodecLimits.FilterShift);
					sourceIndex++;
				}
				sourceIndex += (int)(sourceStride - columns);
				outputIndex += (int)columns;
			}
		}

		public static void FilterBlockWithBuffer(byte[] source, int sourceOffset, ref byte target, uint sourceStride, int[] horizontalTaps, int[] verticalTaps)
		{
			ushort[] buffer = new ushort[320];
			FilterHalfPelRows(source, sourceOffset, buffer, sourceStride, 1, 9, 8, horizontalTaps);
		}

		public static uint SearchCandidate4x4(BitWriter source, int sourceStride, int horizontalLevel, int verticalLevel, BitWriter reference, int referenceStride, ref uint sum)
		{
			byte[] block = new byte[320];
			ushort[] rows = new ushort[20];
			int[] horizontalTaps = Levels[horizontalLevel];
			int[] verticalTaps = Levels[verticalLevel];
			// Five filtered rows are produced for four output rows because the vertical pass pairs
			// each row with the next. The intermediate buffer holds 5*4 = 20 entries.
			FilterHalfPelRows(source.Buffer, source.Offset, rows, (uint)sourceStride, 1, 5, 4, horizontalTaps);
			// The block is packed with stride 4, which is why it is scored with stride 4.
			FilterAndPackBlock(rows, block, 4, 4, 4, 4, verticalTaps);
			return ScoreBlock4x4(new BitWriter(block), 4, reference, referenceStride, ref sum);
		}

		public static uint SearchCandidate8x8(BitWriter source, int sourceStride, int horizontalLevel, int verticalLevel, BitWriter reference, int referenceStride, ref uint sum)
		{
			// Nine rows of 8 give 72 (0x48) entries.
			ushort[] rows = new ushort[0x48];
			byte[] block = new byte[320];
			int[] horizontalTaps = Levels[horizontalLevel];
			int[] verticalTaps = Levels[verticalLevel];
			FilterHalfPelRows(source.Buffer, source.Offset, rows, (uint)sourceStride, 1, 9, 8, horizontalTaps);
			FilterAndPackBlock(rows, block, 8, 8, 8, 8, verticalTaps);
			return ScoreBlock8x8(new BitWriter(block), 8, reference, referenceStride, ref sum);
		}

		public static uint SearchCandidate16x16(BitWriter source, int sourceStride, int horizontalLevel, int verticalLevel, BitWriter reference, int referenceStride, ref uint sum)
		{
			// Seventeen rows of 16 give 272 (0x110) entries.
			ushort[] rows = new ushort[0x110];
			byte[] block = new byte[320];
			int[] horizontalTaps = Levels[horizontalLevel];
			int[] verticalTaps = Levels[verticalLevel];
			FilterHalfPelRows(source.Buffer, source.Offset, rows, (uint)sourceStride, 1, 0x11, 0x10, horizontalTaps);
			FilterAndPackBlock(rows, block, 0x10, 0x10, 0x10, 0x10, verticalTaps);
			return ScoreBlock16x16(new BitWriter(block), 0x10, reference, referenceStride, ref sum);
		}

		public static uint SearchCandidateOffsetX4(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, ref uint sum)
		{
			return SearchCandidate16x16(source, sourceStride, 4, 0, reference, referenceStride, ref sum);
		}

		public static uint SearchCandidateOffsetY4(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, ref uint sum)
		{
			return SearchCandidate16x16(source, sourceStride, 0, 4, reference, referenceStride, ref sum);
		}

		public static uint SearchCandidateOffsetXY4(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, ref uint sum)
		{
			return SearchCandidate16x16(source, sourceStride, 4, 4, reference, referenceStride, ref sum);
		}

		public static uint SearchAndReturnCost(BitWriter source, int sourceStride, int horizontalLevel, int verticalLevel, BitWriter reference, int referenceStride, ref uint sum)
		{
			SearchCandidate16x16(source, sourceStride, horizontalLevel, verticalLevel, reference, referenceStride, ref sum);
			// The variance-style score is discarded. This returns the raw total that
			// ScoreBlock16x16 wrote into sum.
			return sum;
		}

		public static uint SearchCandidate16x8(BitWriter source, int sourceStride, int horizontalLevel, int verticalLevel, BitWriter reference, int referenceStride, ref uint sum)
		{
			// Nine rows of 16 give 144 (0x90) entries.
			ushort[] rows = new ushort[0x90];
			byte[] block = new byte[320];
			int[] horizontalTaps = Levels[horizontalLevel];
			int[] verticalTaps = Levels[verticalLevel];
			FilterHalfPelRows(source.Buffer, source.Offset, rows, (uint)sourceStride, 1, 9, 0x10, horizontalTaps);
			FilterAndPackBlock(rows, block, 0x10, 0x10, 8, 0x10, verticalTaps);
			return ScoreBlock16x8(new BitWriter(block), 0x10, reference, referenceStride, ref sum);
		}

		public static uint SearchCandidate8x16(BitWriter source, int sourceStride, int horizontalLevel, int verticalLevel, BitWriter reference, int referenceStride, ref uint sum)
		{
			// Seventeen rows of 8 give 136 entries, which fits in 0x90.
			ushort[] rows = new ushort[0x90];
			byte[] block = new byte[320];
			int[] horizontalTaps = Levels[horizontalLevel];
			int[] verticalTaps = Levels[verticalLevel];
			FilterHalfPelRows(source.Buffer, source.Offset, rows, (uint)sourceStride, 1, 0x11, 8, horizontalTaps);
			FilterAndPackBlock(rows, block, 8, 8, 0x10, 8, verticalTaps);
			return ScoreBlock8x16(new BitWriter(block), 8, reference, referenceStride, ref sum);
		}

		internal static HeaderInfo SetHeaderValue(MediaFrame frame, string value)
		{
			BandTables.Apply(value, ((SessionBase)frame).Data);
			return HeaderInfo.Success;
		}

		internal static HeaderInfo ReadHeaderAtOffset(MediaFrame frame, long length, int minimum, int maximum)
		{
			IComparable value = StringCodec.DecodeString(1424434950, 1, 13L);
			// length is signed, so a negative setting is checked against a negative minimum. As in
			// the checks below, Data (the message that WriteHeader reads back) is replaced only for
			// a length outside minimum to maximum.
			if (length >= minimum && length <= maximum)
			{
				return HeaderInfo.Failure;
			}
			((SessionBase)frame).Data = BandTables.Parse((string)value);
			return HeaderInfo.Success;
		}

		internal static HeaderInfo ReadDateHeader(MediaFrame frame, uint length, int minimum)
		{
			object value = StringResources.Table.Get(8, null, 829376823, null);
			// A length equal to minimum is rejected as well.
			if (length <= minimum)
			{
				return HeaderInfo.Failure;
			}
			((SessionBase)frame).Data = BandTables.Parse(value as string);
			return HeaderInfo.Success;
		}

		internal static HeaderInfo ReadNumericHeader(MediaFrame frame, uint length, int expected)
		{
			IComparable value = GarriTor.Rtp.Jitter.InterArrivalJitter.Lookup(typeof(MarkerType), 1172515851, 8L, 0);
			if (length == expected)
			{
				return HeaderInfo.Failure;
			}
			((SessionBase)frame).Data = BandTables.Parse((string)value);
			return HeaderInfo.Success;
		}

		internal static HeaderInfo ReadSessionHeader(MediaFrame frame, uint count)
		{
			IConvertible value = ResourceLookup.Find(1105746303, 2, typeof(RequestState), null);
			// Counts below two fail. Any count of two or more replaces Data.
			if (count == 0 || count == 1)
			{
				return HeaderInfo.Failure;
			}
			((SessionBase)frame).Data = BandTables.Parse(value as string);
			return HeaderInfo.Success;
		}
	}
}
