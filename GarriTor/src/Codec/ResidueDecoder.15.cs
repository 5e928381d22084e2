/*
 * Computes block-matching costs as sums of absolute byte differences between a source block and
 * reference views, and rebuilds per-block coded flags and token lookup tables for the residue
 * decoder. The FillCosts and ChannelEntry helpers call the fixed-size sums once per reference view
 * and write one cost per slot into the caller's array: three slots, or four for the Alt variants.
 * DecodeBlockChannels keeps decoder.CodedFlags and decoder.CodedCount in step with the block types
 * in a header. Initialize must run before the Codebooks and CodebookOffsets tables are read, since
 * SynthesizeSamples fills entries that AllocateSamples creates.
 */
using System;

namespace Codec
{
	internal static partial class ResidueDecoder
	{
		internal static int DecodeStub(ref LzmaDecoder decoder, FrameContext context, BlockState state, int index, ref int first, ref int second, ref int third, ref int fourth, int count, int[] values, int start, int end)
		{
			// Returns 0 for any input and leaves all ref arguments and the values array unchanged.
			return 0;
		}

		public static int ReadPlaceholder(ref LzmaDecoder decoder, FrameContext context, int first, int second, ref int row, ref int column, ref int result)
		{
			// Returns 0 for any input and leaves row, column and result unchanged.
			return 0;
		}

		/// <summary>
		/// Walks a fixed 16 by 16 block and adds the absolute difference of each pair of bytes at
		/// the same column, then moves both views down one row by their own strides.
		/// </summary>
		public static uint SumBitDifferences(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, int limit)
		{
			uint result = 0u;
			for (int row = 0; row < 16; row++)
			{
				for (int column = 0; column < 16; column++)
				{
					// The difference is taken as a signed int before the absolute value, so a byte
					// pair such as 10 and 250 adds 240.
					result += (uint)global::Codec.BitMath.Abs(source.GetByte(column) - reference.GetByte(column), 635, 'ɮ');
				}
				source += sourceStride;
				reference += referenceStride;
			}
			return result;
		}

		/// <summary>
		/// Same walk as SumBitDifferences but over width by height; for example width 4 and height
		/// 4 adds 16 differences, and a zero width or height returns 0.
		/// </summary>
		internal static uint SumDifferences(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, int width, int height)
		{
			uint result = 0u;
			for (int row = 0; row < height; row++)
			{
				for (int column = 0; column < width; column++)
				{
					result += (uint)global::Codec.BitMath.Abs(source.GetByte(column) - reference.GetByte(column), 139, '\u009E');
				}
				source += sourceStride;
				reference += referenceStride;
			}
			return result;
		}

		public static uint DifferenceSum8x8(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, int limit)
		{
			// Each fixed-size wrapper passes fresh views built from source and reference, so the
			// row stepping inside SumDifferences works on those views.
			return SumDifferences(new global::Codec.BitWriter(source), sourceStride, new global::Codec.BitWriter(reference), referenceStride, 8, 8);
		}

		public static uint DifferenceSum16x8(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, int limit)
		{
			return SumDifferences(new global::Codec.BitWriter(source), sourceStride, new global::Codec.BitWriter(reference), referenceStride, 16, 8);
		}

		public static uint DifferenceSum8x16(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, int limit)
		{
			return SumDifferences(new global::Codec.BitWriter(source), sourceStride, new global::Codec.BitWriter(reference), referenceStride, 8, 16);
		}

		public static uint DifferenceSum4x4(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, int limit)
		{
			return SumDifferences(new global::Codec.BitWriter(source), sourceStride, new global::Codec.BitWriter(reference), referenceStride, 4, 4);
		}

		public static void ChannelEntry(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, uint[] costs)
		{
			// Slot 0 compares against the reference view as given; slots 1 and 2 use views
			// constructed with the extra argument 1 or 2, so callers can compare the three costs
			// by index.
			costs[0] = SumBitDifferences(new BitWriter(source), sourceStride, new BitWriter(reference), referenceStride, int.MaxValue);
			costs[1] = SumBitDifferences(new BitWriter(source), sourceStride, new BitWriter(reference, 1), referenceStride, int.MaxValue);
			costs[2] = SumBitDifferences(new BitWriter(source), sourceStride, new BitWriter(reference, 2), referenceStride, int.MaxValue);
		}

		public static void FillCosts16x8(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, uint[] costs)
		{
			// Same three-slot layout as ChannelEntry, using the 16 wide by 8 high sum; costs must
			// hold at least three entries.
			costs[0] = DifferenceSum16x8(new BitWriter(source), sourceStride, new BitWriter(reference), referenceStride, int.MaxValue);
			costs[1] = DifferenceSum16x8(new BitWriter(source), sourceStride, new BitWriter(reference, 1), referenceStride, int.MaxValue);
			costs[2] = DifferenceSum16x8(new BitWriter(source), sourceStride, new BitWriter(reference, 2), referenceStride, int.MaxValue);
		}

		public static void FillCosts8x8(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, uint[] costs)
		{
			costs[0] = DifferenceSum8x8(new BitWriter(source), sourceStride, new BitWriter(reference), referenceStride, int.MaxValue);
			costs[1] = DifferenceSum8x8(new BitWriter(source), sourceStride, new BitWriter(reference, 1), referenceStride, int.MaxValue);
			costs[2] = DifferenceSum8x8(new BitWriter(source), sourceStride, new BitWriter(reference, 2), referenceStride, int.MaxValue);
		}

		public static void FillCosts8x16(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, uint[] costs)
		{
			costs[0] = DifferenceSum8x16(new BitWriter(source), sourceStride, new BitWriter(reference), referenceStride, int.MaxValue);
			costs[1] = DifferenceSum8x16(new BitWriter(source), sourceStride, new BitWriter(reference, 1), referenceStride, int.MaxValue);
			costs[2] = DifferenceSum8x16(new BitWriter(source), sourceStride, new BitWriter(reference, 2), referenceStride, int.MaxValue);
		}

		public static void FillCosts4x4(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, uint[] costs)
		{
			costs[0] = DifferenceSum4x4(new BitWriter(source), sourceStride, new BitWriter(reference), referenceStride, int.MaxValue);
			costs[1] = DifferenceSum4x4(new BitWriter(source), sourceStride, new BitWriter(reference, 1), referenceStride, int.MaxValue);
			costs[2] = DifferenceSum4x4(new BitWriter(source), sourceStride, new BitWriter(reference, 2), referenceStride, int.MaxValue);
		}

		public static void FillCostsBitDiffAlt(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, uint[] costs)
		{
			// The Alt variants add a fourth slot from a view constructed with 3, so costs must
			// hold at least four entries.
			costs[0] = SumBitDifferences(new BitWriter(source), sourceStride, new BitWriter(reference), referenceStride, int.MaxValue);
			costs[1] = SumBitDifferences(new BitWriter(source), sourceStride, new BitWriter(reference, 1), referenceStride, int.MaxValue);
			costs[2] = SumBitDifferences(new BitWriter(source), sourceStride, new BitWriter(reference, 2), referenceStride, int.MaxValue);
			costs[3] = SumBitDifferences(new BitWriter(source), sourceStride, new BitWriter(reference, 3), referenceStride, int.MaxValue);
		}

		public static void FillCosts16x8Alt(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, uint[] costs)
		{
			costs[0] = DifferenceSum16x8(new BitWriter(source), sourceStride, new BitWriter(reference), referenceStride, int.MaxValue);
			costs[1] = DifferenceSum16x8(new BitWriter(source), sourceStride, new BitWriter(reference, 1), referenceStride, int.MaxValue);
			costs[2] = DifferenceSum16x8(new BitWriter(source), sourceStride, new BitWriter(reference, 2), referenceStride, int.MaxValue);
			costs[3] = DifferenceSum16x8(new BitWriter(source), sourceStride, new BitWriter(reference, 3), referenceStride, int.MaxValue);
		}

		public static void FillCosts8x8Alt(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, uint[] costs)
		{
			costs[0] = DifferenceSum8x8(new BitWriter(source), sourceStride, new BitWriter(reference), referenceStride, int.MaxValue);
			costs[1] = DifferenceSum8x8(new BitWriter(source), sourceStride, new BitWriter(reference, 1), referenceStride, int.MaxValue);
			costs[2] = DifferenceSum8x8(new BitWriter(source), sourceStride, new BitWriter(reference, 2), referenceStride, int.MaxValue);
			costs[3] = DifferenceSum8x8(new BitWriter(source), sourceStride, new BitWriter(reference, 3), referenceStride, int.MaxValue);
		}

		public static void FillCosts8x16Alt(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, uint[] costs)
		{
			costs[0] = DifferenceSum8x16(new BitWriter(source), sourceStride, new BitWriter(reference), referenceStride, int.MaxValue);
			costs[1] = DifferenceSum8x16(new BitWriter(source), sourceStride, new BitWriter(reference, 1), referenceStride, int.MaxValue);
			costs[2] = DifferenceSum8x16(new BitWriter(source), sourceStride, new BitWriter(reference, 2), referenceStride, int.MaxValue);
			costs[3] = DifferenceSum8x16(new BitWriter(source), sourceStride, new BitWriter(reference, 3), referenceStride, int.MaxValue);
		}

		public static void FillCosts4x4Alt(BitWriter source, int sourceStride, BitWriter reference, int referenceStride, uint[] costs)
		{
			costs[0] = DifferenceSum4x4(new BitWriter(source), sourceStride, new BitWriter(reference), referenceStride, int.MaxValue);
			costs[1] = DifferenceSum4x4(new BitWriter(source), sourceStride, new BitWriter(reference, 1), referenceStride, int.MaxValue);
			costs[2] = DifferenceSum4x4(new BitWriter(source), sourceStride, new BitWriter(reference, 2), referenceStride, int.MaxValue);
			costs[3] = DifferenceSum4x4(new BitWriter(source), sourceStride, new BitWriter(reference, 3), referenceStride, int.MaxValue);
		}

		/// <summary>
		/// Marks each block as coded or not in decoder.CodedFlags and adjusts decoder.CodedCount by
		/// one only when a flag changes, so the count stays equal to the number of set flags as
		/// long as it matched them on entry.
		/// </summary>
		public static void DecodeBlockChannels(ref LzmaDecoder decoder, BlockHeader header, FrameContext context)
		{
			Block2[] blocks = (Block2[])header.Blocks;
			int blockIndex = header.BlockIndex;
			// The context shares the decoder's flag array and walks it from index 0 in row-major
			// order, one flag per block.
			context.Flags = decoder.CodedFlags;
			context.FlagIndex = 0;
			// An incremental update happens only when the map is updated and a full refresh is not
			// requested; otherwise every block is marked coded below.
			if (header.UpdateMap != 0 && header.RefreshAll == 0)
			{
				for (int row = 0; row < header.Rows; row++)
				{
					for (int column = 0; column < header.Columns; column++)
					{
						bool coded;
						BlockType type = blocks[blockIndex].Info.Type;
						if (type == BlockType.Skip)
						{
							coded = false;
						}
						else if (type == BlockType.Intra)
						{
							coded = true;
						}
						else
						{
							// Blocks that are neither Skip nor Intra count as coded only when
							// their band is not Luma.
							coded = blocks[blockIndex].Info.Band != BandIndex.Luma;
						}
						if (coded)
						{
							if (context.Flags[context.FlagIndex] == 0)
							{
								context.Flags[context.FlagIndex] = 1;
								decoder.CodedCount++;
							}
						}
						else if (context.Flags[context.FlagIndex] != 0)
						{
							context.Flags[context.FlagIndex] = 0;
							decoder.CodedCount--;
						}
						context.FlagIndex++;
						blockIndex++;
					}
					// One extra block is skipped per row, so block indices advance by Columns plus
					// one per row while flag indices advance by Columns; with 2 rows of 3 columns
					// starting at block b, blocks b to b+2 and b+4 to b+6 map to flags 0 to 5.
					blockIndex++;
				}
				return;
			}
			// The full-refresh path calls BandTables.Fill with the value 1 over Rows times Columns
			// flags, then sets the count to that product, without reading the previous flags.
			global::Codec.BandTables.Fill(decoder.CodedFlags, 0, (byte)1, header.Rows * header.Columns);
			decoder.CodedCount = header.Rows * header.Columns;
		}

		internal static void ReconstructStub(BlockState2 state, ref byte first, ref byte second, ref byte third, int offset, int stride, int count, byte[] buffer)
		{
		}

		internal static void CopyBlockStub(byte[] source, uint offset, ref byte destination, uint stride, int width, int height, uint[] first, uint[] second)
		{
		}

		public static void SetBlockStub(ref LzmaDecoder decoder, int first, int second, int third)
		{
		}

		public static void ResetStateStub(ref LzmaDecoder decoder)
		{
		}

		public static void Initialize()
		{
			// Allocation comes first because SynthesizeSamples writes into the entries it creates.
			AllocateSamples();
			SynthesizeSamples();
		}

		public static void ApplyChannelsStub(LzmaDecoder decoder, BlockState2 state, Segment[] segments, ref int index)
		{
		}

		public static void ClearChannelBuffers(BlockState2 state)
		{
			// The band of the current block decides how many leading context values are reset:
			// Chroma and Direct clear 8 entries in the left and above contexts, every other band
			// clears 9.
			BandIndex band = state.Blocks[state.BlockIndex].Info.Band;
			if (band == BandIndex.Chroma || band == BandIndex.Direct)
			{
				GarriTor.MP4Toolkit.HandlerReferenceBox.ClearRange<System.Array>(state.LeftContexts[state.LeftIndex].Values, 0, 8, 196, 169);
				Array.Clear(state.AboveContexts[state.AboveIndex].Values, 0, 8);
			}
			else
			{
				GarriTor.MP4Toolkit.HandlerReferenceBox.ClearRange<System.Array>(state.LeftContexts[state.LeftIndex].Values, 0, 9, 114, 31);
				GarriTor.MP4Toolkit.HandlerReferenceBox.ClearRange<System.Array>(state.AboveContexts[state.AboveIndex].Values, 0, 9, 376, 277);
			}
		}

		private static void AllocateSamples()
		{
			// Two entries per level cover values from minus MaxLevel up to MaxLevel minus one.
			for (int index = 0; index < global::Codec.CodecLimits.MaxLevel * 2; index++)
			{
				Channels[index] = new ShortPair();
			}
		}

		/// <summary>
		/// For each value v in that range, stores at index v plus MaxLevel a token in Low and, in
		/// High, a sign bit with any extra bits above it, then a cost for values whose token has a
		/// nonzero base.
		/// </summary>
		internal static void SynthesizeSamples()
		{
			ShortPair[] tokens = Channels;
			int center = global::Codec.CodecLimits.MaxLevel;
			Node[] extraBits = global::Codec.BandTables.ExtraBits;
			int value = -global::Codec.CodecLimits.MaxLevel;
			// Sign starts at 1 for negative values and drops to 0 once value reaches zero, so zero
			// and positive values carry sign 0.
			int sign = 1;
			do
			{
				if (value == 0)
				{
					sign = 0;
				}
				// For example value minus 3 gives magnitude 3, Low 3 and High 1, while value 0
				// gives Low 0 and High 0.
				int magnitude = sign != 0 ? -value : value;
				int extra = sign;
				if (magnitude > 4)
				{
					int category = 4;
					// Raises category from 5 while it is below 11 and its base value is no greater
					// than the magnitude; the decrement that follows leaves the highest such
					// category, or 4 when category 5's base already exceeds the magnitude.
					while (++category < 11 && extraBits[category].BaseValue <= magnitude)
					{
					}
					category--;
					tokens[center + value].Low = (short)category;
					// The offset of the magnitude from the category's base is shifted above the
					// sign bit, so bit 0 of High always holds the sign.
					extra |= (magnitude - extraBits[category].BaseValue) << 1;
				}
				else
				{
					tokens[center + value].Low = (short)magnitude;
				}
				tokens[center + value].High = (short)extra;

				int cost = 0;
				int token = tokens[center + value].Low;
				// Tokens whose base value is zero get no cost written, so their Accumulators slot
				// keeps whatever it held before.
				if (extraBits[token].BaseValue != 0)
				{
					int bits = tokens[center + value].High;
					int length = extraBits[token].Length;
					if (length != 0)
					{
						// The extra bits without the sign are passed to DecodeHuffmanSum over the
						// token's tree and probabilities, using the token's length.
						cost += DecodeHuffmanSum(extraBits[token].Tree, 0, extraBits[token].Probabilities, 0, bits >> 1, length);
					}
					// Bit 0 of High picks CosineTable entry 127 when the sign bit is set and 128
					// when it is clear.
					cost += (int)CosineTable[(bits & 1) != 0 ? 127 : 128];
					Accumulators[value + global::Codec.CodecLimits.MaxLevel] = cost;
				}
			}
			while (++value < global::Codec.CodecLimits.MaxLevel);
			// The public tables share the arrays just filled, and both offsets are set to
			// MaxLevel, so a lookup at offset plus v reaches the entry for value v.
			Codebooks = Channels;
			CoefficientOffset = global::Codec.CodecLimits.MaxLevel;
			CodebookOffsets = Accumulators;
			Cursor = global::Codec.CodecLimits.MaxLevel;
		}
	}
}
