/*
 * Decodes values from a byte stream with a binary arithmetic decoder and adds dequantized 4x4
 * residual blocks to prediction rows to rebuild pixels. It also builds the decoder state. The
 * decode helpers share one set of by-ref registers: range, value, count and shift. FillBitBuffer
 * tops up value before each comparison, and NormalizeRange then shifts range and value left.
 * CreateState runs the one-time table setup, installs the handler delegates and starts the workers
 * before the state is used.
 */
namespace Codec
{
	internal static partial class MacroblockEncoder
	{
		public static void FillBitBuffer(ref long value, ref int count, HandleRef position, HandleRef end)
		{
			// A negative count means value holds too few bits for the next comparison; zero or
			// more returns without reading.
			if (count >= 0)
			{
				return;
			}
			// This places each new byte just below the bits still held. For count = -1, shift
			// starts at 17: bytes go in at shifts 17, 9 and 1, and count rises through 7 and 15 to
			// 23.
			int shift = 24 - (count + 8);
			while (shift >= 0)
			{
				// At the end of input no byte is read; count is set to RateLimits.LotsOfBits
				// instead.
				if (position.Position >= end.Position)
				{
					count = RateLimits.LotsOfBits;
					return;
				}
				count = count + 8;
				long next = position.Peek();
				value = value | next << shift;
				shift -= 8;
				position += 1;
			}
		}

		public static void NormalizeRange(ref uint shift, ref uint range, ref long value, ref int count)
		{
			// ShiftTable gives the left shift for this range. Reducing count by the same amount
			// keeps count in step with the bits shifted out of value.
			shift = ShiftTable[range];
			range = range << (int)shift;
			value = value << (int)shift;
			count = count - (int)shift;
		}

		public static void DecodeBlock(int val, ref uint split, ref long bigSplit, ref uint range, ref long value, ref int count, ref uint shift, HandleRef position, HandleRef end, ref short coefficient)
		{
			// Splits the range in half without a probability: a range of 255 gives a split of 128.
			// The half that value falls in sets the sign of val.
			split = range + 1u >> 1;
			// value keeps its active bits from bit 24 upward, so the split is moved to the same
			// position before the compare.
			bigSplit = (long)split << 24;
			FillBitBuffer(ref value, ref count, position, end);
			if (value < bigSplit)
			{
				range = split;
				coefficient = (short)val;
			}
			else
			{
				range = range - split;
				value = value - bigSplit;
				coefficient = (short)(-val);
			}
			// Renormalizes by exactly one bit here rather than using ShiftTable.
			range = range + range;
			value = value + value;
			count = count - 1;
		}

		public static int DecodeBit(int probability, ref uint split, ref long bigSplit, ref uint range, ref long value, ref int count, ref uint shift, HandleRef position, HandleRef end)
		{
			// The split grows with probability out of 256. For example, probability 128 and range
			// 255 give 1 + (128 * 254 >> 8) = 128. A value below the split returns 1.
			split = (uint)(1L + (probability * (long)(ulong)(range - 1u) >> 8));
			bigSplit = (long)split << 24;
			FillBitBuffer(ref value, ref count, position, end);
			if (value < bigSplit)
			{
				range = split;
				NormalizeRange(ref shift, ref range, ref value, ref count);
				return 1;
			}
			value = value - bigSplit;
			range = range - split;
			NormalizeRange(ref shift, ref range, ref value, ref count);
			return 0;
		}

		public static int DecodeRun(int probability, ref uint split, ref long bigSplit, ref uint range, ref long value, ref int count, ref short index, ref uint shift, HandleRef position, HandleRef end, ref byte[] data, int dataOffset, MacroblockEncoder.BitBuffer buffer, MacroblockEncoder.BitBuffer saved)
		{
			split = (uint)(1L + (probability * (long)(ulong)(range - 1u) >> 8));
			bigSplit = (long)split << 24;
			FillBitBuffer(ref value, ref count, position, end);
			// A value at or above the split returns 0 and leaves index and data unchanged.
			if (value >= bigSplit)
			{
				value = value - bigSplit;
				range = range - split;
				NormalizeRange(ref shift, ref range, ref value, ref count);
				return 0;
			}
			range = split;
			NormalizeRange(ref shift, ref range, ref value, ref count);
			// The buffer is restored from saved before taking new data. At index 15 or more, 10 is
			// returned and index is not advanced.
			buffer.CopyFrom(saved);
			if (index >= 15)
			{
				return 10;
			}
			index = (short)(index + 1);
			// index is advanced before the lookup, so ChannelMap is read at the new position.
			data = buffer.Take(ChannelMap[(int)index]);
			return 1;
		}

		public static int DecodeSegment(int val, ref uint split, ref long bigSplit, ref uint range, ref long value, ref int count, ref short index, ref short coefficient, ref uint shift, HandleRef position, HandleRef end, ref byte[] data, ref int dataOffset, MacroblockEncoder.BitBuffer buffer, byte[] scan, short[] coefficients, ref int coefficientOffset, MacroblockEncoder.BitBuffer saved)
		{
			// The sign of val is decided first. The result is then stored through scan, which maps
			// the index to a coefficient position.
			DecodeBlock(val, ref split, ref bigSplit, ref range, ref value, ref count, ref shift, position, end, ref coefficient);
			buffer.CopyFrom(saved);
			data = buffer.Take(RateLimits.SegmentLength * 2);
			dataOffset = 0;
			// Return 10 marks the last position (scan[15]); return 20 means more positions follow,
			// and index has been advanced.
			if (index >= 15)
			{
				coefficients[coefficientOffset + scan[15]] = coefficient;
				return 10;
			}
			coefficients[coefficientOffset + scan[(int)index]] = coefficient;
			index = (short)(index + 1);
			return 20;
		}

		public static void ApplyCoefficients(int model, int bit, ref uint split, ref long bigSplit, ref uint range, ref long value, ref int count, ref uint shift, HandleRef position, HandleRef end, byte[] data, ref int dataOffset, ref short extra)
		{
			// The probability comes from the context model's table for this bit position.
			split = (uint)(1L + ((long)(ulong)(range - 1u) * ContextModels[model].Probabilities[bit] >> 8));
			bigSplit = (long)split << 24;
			FillBitBuffer(ref value, ref count, position, end);
			if (value < bigSplit)
			{
				range = split;
			}
			else
			{
				range = range - split;
				value = value - bigSplit;
				// A value in the upper part sets this bit of extra: bit 2 adds 4. Calling this
				// once per bit position builds extra bit by bit.
				extra = (short)(extra + (short)(1 << bit));
			}
			NormalizeRange(ref shift, ref range, ref value, ref count);
		}

		public static void InitializeHandlers(ref DecoderState state)
		{
			// Each entry points a state slot at one of this class's routines. CreateState calls
			// this before the workers are created.
			state.Macroblock.Functions = state.Common.Functions;
			state.Dequant.Block = new StepHandler(MultiplyShortBlocks);
			state.Dequant.IdctAdd = new InitHandler(DecoderKernels);
			state.Dequant.DcIdctAdd = new FinishHandler(MultiplyAndEmitBlock);
			state.Dequant.DcIdctAddYBlock = new ReadHandler(ReconstructBlock);
			state.Dequant.IdctAddYBlock = new WriteHandler(ReconstructChroma);
			state.Dequant.IdctAddUvBlock = new ResetHandler(ReconstructLuma);
			state.BoolDecoder.Start = new ProcessHandler(StartDecode);
			state.BoolDecoder.Fill = new CompleteHandler(RefillDecoder);
		}

		public static void ReconstructBlock(short[] coefficients, int coefficientOffset, short[] dequant, int dequantOffset, byte[] predictor, int predictorOffset, HandleRef destination, int stride, sbyte[] eobs, int eobOffset, short[] dc, int dcOffset)
		{
			// Walks a 4x4 grid of 4x4 blocks, with 16 coefficients per block. The predictor rows
			// are 16 bytes wide.
			for (int row = 0; row < 4; row++)
			{
				for (int column = 0; column < 4; column++)
				{
					// Blocks with more than one coefficient take the full path. Other blocks add
					// only their value from dc, one entry per block.
					if (eobs[eobOffset++] > 1)
					{
						MultiplyAndEmitBlock(coefficients, coefficientOffset, dequant, dequantOffset, predictor, predictorOffset, new HandleRef(destination), 16, stride, (int)dc[dcOffset]);
					}
					else
					{
						BitPacker.AddDcOnly(dc[dcOffset], predictor, predictorOffset, new HandleRef(destination), 16, stride);
					}
					coefficientOffset += 16;
					predictorOffset += 4;
					destination += 4;
					dcOffset++;
				}
				// The 16 bytes of the four columns plus 48 make 64, which is four predictor rows
				// of 16. destination moves to the first column of the next row of blocks.
				predictorOffset += 48;
				destination += 4 * stride - 16;
			}
		}

		public static void ReconstructChroma(short[] coefficients, int coefficientOffset, short[] dequant, int dequantOffset, byte[] predictor, int predictorOffset, HandleRef destination, int stride, sbyte[] eobs, int eobOffset)
		{
			for (int row = 0; row < 4; row++)
			{
				for (int column = 0; column < 4; column++)
				{
					if (eobs[eobOffset++] > 1)
					{
						DecoderKernels(coefficients, coefficientOffset, dequant, dequantOffset, predictor, predictorOffset, new HandleRef(destination), 16, stride);
					}
					else
					{
						// Without a full transform, the DC term is dequantized here and then
						// cleared, so that entry of the coefficient buffer is zero afterwards.
						BitPacker.AddDcOnly((short)(coefficients[coefficientOffset] * dequant[dequantOffset]), predictor, predictorOffset, new HandleRef(destination), 16, stride);
						coefficients[coefficientOffset] = 0;
					}
					coefficientOffset += 16;
					predictorOffset += 4;
					destination += 4;
				}
				predictorOffset += 48;
				destination += 4 * stride - 16;
			}
		}

		public static void ReconstructLuma(short[] coefficients, int coefficientOffset, short[] dequant, int dequantOffset, byte[] predictor, int predictorOffset, HandleRef destinationU, HandleRef destinationV, int stride, sbyte[] eobs, int eobOffset)
		{
			// The first 2x2 group writes to destinationU and the second to destinationV. Predictor
			// rows are 8 bytes wide, so 8 plus 24 advances four rows.
			for (int row = 0; row < 2; row++)
			{
				for (int column = 0; column < 2; column++)
				{
					if (eobs[eobOffset++] > 1)
					{
						DecoderKernels(coefficients, coefficientOffset, dequant, dequantOffset, predictor, predictorOffset, new HandleRef(destinationU), 8, stride);
					}
					else
					{
						BitPacker.AddDcOnly((short)(coefficients[coefficientOffset] * dequant[dequantOffset]), predictor, predictorOffset, new HandleRef(destinationU), 8, stride);
						coefficients[coefficientOffset] = 0;
					}
					coefficientOffset += 16;
					predictorOffset += 4;
					destinationU += 4;
				}
				predictorOffset += 24;
				destinationU += 4 * stride - 8;
			}
			// coefficientOffset, predictorOffset and eobOffset carry on from the first group, so
			// the second group reads the data that follows.
			for (int row = 0; row < 2; row++)
			{
				for (int column = 0; column < 2; column++)
				{
					if (eobs[eobOffset++] > 1)
					{
						DecoderKernels(coefficients, coefficientOffset, dequant, dequantOffset, predictor, predictorOffset, new HandleRef(destinationV), 8, stride);
					}
					else
					{
						BitPacker.AddDcOnly((short)(coefficients[coefficientOffset] * dequant[dequantOffset]), predictor, predictorOffset, new HandleRef(destinationV), 8, stride);
						coefficients[coefficientOffset] = 0;
					}
					coefficientOffset += 16;
					predictorOffset += 4;
					destinationV += 4;
				}
				predictorOffset += 24;
				destinationV += 4 * stride - 8;
			}
		}

		public static void InitializeTables()
		{
			// The isInitialized flag makes the shared setup run at most once, however many states
			// are created.
			if (isInitialized == 0)
			{
				BitPacker.InitializeCommon();
				EventHub.Initialize();
				isInitialized = 1;
			}
		}

		public static DecoderState CreateState(SourceContext source)
		{
			DecoderState state = new DecoderState();
			InitializeTables();
			BitPacker.CreateCommon(state.Common);
			InitializeHandlers(ref state);
			state.Common.CurrentFrame = 0u;
			state.ReadyForNewData = 1;
			state.CpuFrequency = 0u;
			state.MaxThreads = source.MaxThreads;
			CreateWorkers(ref state);
			InitializeWorkers(ref state);
			// The loop-filter setup runs first. The Last* fields then start as copies of the
			// current filter type and sharpness, with the last frame type set to a key frame.
			BlockContext common = state.Common as BlockContext;
			BitPacker.InitializeLoopFilter(common);
			common.LastFrameType = Defaults.KeyFrame;
			common.LastFilterType = common.FilterType;
			common.LastSharpnessLevel = common.SharpnessLevel;
			state.Common.Error.Active = 0;
			return state;
		}

		public static void ReleaseState(DecoderState state)
		{
		}

		public static void Configure(DecoderState state, Frame frame, int flags)
		{
		}

		public static int QueryFrameStatus(DecoderState state, Frame frame)
		{
			return -1;
		}

		public static int ProcessHeader(DecoderState state, ScanPlane plane, EventHub hub)
		{
			return 0;
		}

		public static int ProcessPayload(DecoderState state, ScanPlane plane, EventHub hub)
		{
			return 0;
		}

		internal static int ClaimSlot(BlockContext context)
		{
			int index = 0;
			// Searches linearly for the first slot whose reference is zero, then marks it as taken
			// with a 1.
			while (context.BufferReferences[index] != 0)
			{
				index++;
				if (index >= RateLimits.BufferCount)
				{
					break;
				}
			}
			context.BufferReferences[index] = 1;
			return index;
		}

		internal static void AdvanceCounter(int[] counts, ref int index, int newIndex)
		{
			// The old counter is only decreased while it is positive, so it never goes below zero.
			// For example, counts [1,0] with index 0 and newIndex 1 become [0,1] with index 1.
			if (counts[index] > 0)
			{
				counts[index]--;
			}
			index = newIndex;
			counts[newIndex]++;
		}
	}
}
