/*
 * Sums per-sample terms between a source block and a reference block for 16x16, 16x8, 8x16, 8x8
 * and 4x4 shapes. It also fills cost arrays that compare one source block against three or four
 * reference handles. ComputeCost walks a fixed 16x16 area, while the smaller shapes all go through
 * ComputeBlockSum, and the Fill methods store their results by index in a caller-supplied array.
 * UpdateState keeps a per-macroblock flag array and a running count on the encoder in step.
 * InitializeTables runs BuildSlotTable before BuildCodeTable, which fills the shared entries and
 * per-value costs and then exposes them under second names.
 */
using System;

namespace Codec
{
	internal static partial class RateController
	{
		public static uint ComputeCost(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, int limit)
		{
			uint sum = 0U;
			// Sums 256 terms: 16 columns per row across 16 rows.
			for (int row = 0; row < 16; row++)
			{
				for (int column = 0; column < 16; column++)
				{
					// Each term is the value Ⴄ returns for the source-minus-reference difference
					// at this column, cast to uint.
					sum += (uint)GarriTor.MP4Toolkit.AMRWPDecoderSpecificInfoBox.Ⴄ(source.ႠႷ(column) - reference.ႠႷ(column), 783, 782);
				}
				// Both handles advance by their own stride after each row, so source and reference
				// may come from buffers of different widths.
				source += sourceStride;
				reference += referenceStride;
			}
			return sum;
		}

		/// <summary>
		/// Same walk as ComputeCost, but over width columns and height rows. A zero width or height
		/// returns 0, and 4x4 adds 16 terms while advancing each handle four times.
		/// </summary>
		internal static uint ComputeBlockSum(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, int width, int height)
		{
			uint sum = 0U;
			for (int row = 0; row < height; row++)
			{
				for (int column = 0; column < width; column++)
				{
					sum += (uint)GarriTor.MP4Toolkit.AMRWPDecoderSpecificInfoBox.Ⴄ(source.ႠႷ(column) - reference.ႠႷ(column), 179, 178);
				}
				source += sourceStride;
				reference += referenceStride;
			}
			return sum;
		}

		/// <summary>
		/// Each fixed-size wrapper forwards to ComputeBlockSum with its own width and height: 8x8
		/// sums 64 terms, 16x8 and 8x16 sum 128 and 4x4 sums 16.
		/// </summary>
		public static uint ComputeBlock8x8(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, int limit)
		{
			return RateController.ComputeBlockSum(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, 8, 8);
		}

		public static uint ComputeBlock16x8(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, int limit)
		{
			return RateController.ComputeBlockSum(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, 16, 8);
		}

		public static uint ComputeBlock8x16(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, int limit)
		{
			return RateController.ComputeBlockSum(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, 8, 16);
		}

		public static uint ComputeBlock4x4(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, int limit)
		{
			return RateController.ComputeBlockSum(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, 4, 4);
		}

		/// <summary>
		/// Writes costs[0..2] for one source against a reference handle built plainly, then with 1
		/// and with 2 as second argument. costs needs at least three slots, or the indexing throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static void FillCostsFull(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, uint[] costs)
		{
			costs[0] = ComputeCost(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, int.MaxValue);
			costs[1] = ComputeCost(new HandleRef(source), sourceStride, new HandleRef(reference, 1), referenceStride, int.MaxValue);
			costs[2] = ComputeCost(new HandleRef(source), sourceStride, new HandleRef(reference, 2), referenceStride, int.MaxValue);
		}

		public static void FillCosts16x8(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, uint[] costs)
		{
			costs[0] = ComputeBlock16x8(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, int.MaxValue);
			costs[1] = ComputeBlock16x8(new HandleRef(source), sourceStride, new HandleRef(reference, 1), referenceStride, int.MaxValue);
			costs[2] = ComputeBlock16x8(new HandleRef(source), sourceStride, new HandleRef(reference, 2), referenceStride, int.MaxValue);
		}

		public static void FillCosts8x8(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, uint[] costs)
		{
			costs[0] = ComputeBlock8x8(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, int.MaxValue);
			costs[1] = ComputeBlock8x8(new HandleRef(source), sourceStride, new HandleRef(reference, 1), referenceStride, int.MaxValue);
			costs[2] = ComputeBlock8x8(new HandleRef(source), sourceStride, new HandleRef(reference, 2), referenceStride, int.MaxValue);
		}

		public static void FillCosts8x16(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, uint[] costs)
		{
			costs[0] = ComputeBlock8x16(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, int.MaxValue);
			costs[1] = ComputeBlock8x16(new HandleRef(source), sourceStride, new HandleRef(reference, 1), referenceStride, int.MaxValue);
			costs[2] = ComputeBlock8x16(new HandleRef(source), sourceStride, new HandleRef(reference, 2), referenceStride, int.MaxValue);
		}

		public static void FillCosts4x4(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, uint[] costs)
		{
			costs[0] = ComputeBlock4x4(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, int.MaxValue);
			costs[1] = ComputeBlock4x4(new HandleRef(source), sourceStride, new HandleRef(reference, 1), referenceStride, int.MaxValue);
			costs[2] = ComputeBlock4x4(new HandleRef(source), sourceStride, new HandleRef(reference, 2), referenceStride, int.MaxValue);
		}

		/// <summary>
		/// Four-slot variant: index 3 uses a reference handle built with 3, so costs needs a length
		/// of at least four.
		/// </summary>
		public static void FillCostsPartial(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, uint[] costs)
		{
			costs[0] = ComputeCost(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, int.MaxValue);
			costs[1] = ComputeCost(new HandleRef(source), sourceStride, new HandleRef(reference, 1), referenceStride, int.MaxValue);
			costs[2] = ComputeCost(new HandleRef(source), sourceStride, new HandleRef(reference, 2), referenceStride, int.MaxValue);
			costs[3] = ComputeCost(new HandleRef(source), sourceStride, new HandleRef(reference, 3), referenceStride, int.MaxValue);
		}

		/// <summary>
		/// Same four-slot pattern as FillCostsPartial, using the 16x8 block sum; the Wide and Tall
		/// variants below differ only in block shape.
		/// </summary>
		public static void FillCosts16x8Wide(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, uint[] costs)
		{
			costs[0] = ComputeBlock16x8(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, int.MaxValue);
			costs[1] = ComputeBlock16x8(new HandleRef(source), sourceStride, new HandleRef(reference, 1), referenceStride, int.MaxValue);
			costs[2] = ComputeBlock16x8(new HandleRef(source), sourceStride, new HandleRef(reference, 2), referenceStride, int.MaxValue);
			costs[3] = ComputeBlock16x8(new HandleRef(source), sourceStride, new HandleRef(reference, 3), referenceStride, int.MaxValue);
		}

		public static void FillCosts8x8Wide(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, uint[] costs)
		{
			costs[0] = ComputeBlock8x8(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, int.MaxValue);
			costs[1] = ComputeBlock8x8(new HandleRef(source), sourceStride, new HandleRef(reference, 1), referenceStride, int.MaxValue);
			costs[2] = ComputeBlock8x8(new HandleRef(source), sourceStride, new HandleRef(reference, 2), referenceStride, int.MaxValue);
			costs[3] = ComputeBlock8x8(new HandleRef(source), sourceStride, new HandleRef(reference, 3), referenceStride, int.MaxValue);
		}

		public static void FillCosts8x16Tall(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, uint[] costs)
		{
			costs[0] = ComputeBlock8x16(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, int.MaxValue);
			costs[1] = ComputeBlock8x16(new HandleRef(source), sourceStride, new HandleRef(reference, 1), referenceStride, int.MaxValue);
			costs[2] = ComputeBlock8x16(new HandleRef(source), sourceStride, new HandleRef(reference, 2), referenceStride, int.MaxValue);
			costs[3] = ComputeBlock8x16(new HandleRef(source), sourceStride, new HandleRef(reference, 3), referenceStride, int.MaxValue);
		}

		public static void FillCosts4x4Tall(HandleRef source, int sourceStride, HandleRef reference, int referenceStride, uint[] costs)
		{
			costs[0] = ComputeBlock4x4(new HandleRef(source), sourceStride, new HandleRef(reference), referenceStride, int.MaxValue);
			costs[1] = ComputeBlock4x4(new HandleRef(source), sourceStride, new HandleRef(reference, 1), referenceStride, int.MaxValue);
			costs[2] = ComputeBlock4x4(new HandleRef(source), sourceStride, new HandleRef(reference, 2), referenceStride, int.MaxValue);
			costs[3] = ComputeBlock4x4(new HandleRef(source), sourceStride, new HandleRef(reference, 3), referenceStride, int.MaxValue);
		}

		public static void UpdateState(ref Encoder encoder, BlockContext frame, DecoderContext context)
		{
			Macroblock[] macroblocks = (Macroblock[])frame.po;
			// index walks the macroblock array starting at frame.ႨႰ, while context.ႨႰ counts flags
			// from 0, so the two drift apart by one per row.
			int index = frame.ႨႰ;
			// The loop reads and writes flags through context.nl, which is set here to
			// encoder.cig.
			context.nl = encoder.cig;
			context.ႨႰ = 0;
			// When frame.pk is 0 or frame.ႣႨ is nonzero, no macroblock is inspected. BitPacker.ႰႷ
			// gets value 1 and the count ႳႳ*ႳႨ, and the counter is set to that product.
			if (frame.pk == 0 || frame.ႣႨ != 0)
			{
				BitPacker.ႰႷ(encoder.cig, 0, (byte)1, frame.ႳႳ * frame.ႳႨ);
				encoder.ႠႣႤ = frame.ႳႳ * frame.ႳႨ;
				return;
			}
			for (int row = 0; row < frame.ႳႳ; row++)
			{
				for (int column = 0; column < frame.ႳႨ; column++)
				{
					// Kinds Ⴈ and Ⴓ set the flag. Any other kind clears it unless Ⴗ is Ⴐ, which
					// leaves the flag as it was.
					if (macroblocks[index].Ⴅ.ku == CodeWordKind.Ⴈ || macroblocks[index].Ⴅ.ku == CodeWordKind.Ⴓ)
					{
						// The counter changes only when a flag actually flips, so a flag that is
						// already set or already clear leaves ႠႣႤ unchanged.
						if (context.nl[context.ႨႰ] == 0)
						{
							context.nl[context.ႨႰ] = 1;
							encoder.ႠႣႤ++;
						}
					}
					else if (macroblocks[index].Ⴅ.Ⴗ != BlockIndex.Ⴐ && context.nl[context.ႨႰ] != 0)
					{
						context.nl[context.ႨႰ] = 0;
						encoder.ႠႣႤ--;
					}
					context.ႨႰ++;
					index++;
				}
				// One extra step per row skips an entry past the last column, so macroblock rows
				// lie ႳႨ+1 entries apart. With ႳႨ = 3, row 0 uses start..start+2 and row 1 begins
				// at start+4.
				index++;
			}
		}

		public static void InitializeTables()
		{
			// BuildCodeTable writes into the entries that BuildSlotTable creates, so it must run
			// second.
			RateController.BuildSlotTable();
			RateController.BuildCodeTable();
		}

		public static void ResetBuffers(MatrixHolder holder)
		{
			// For blocks whose Ⴗ is Ⴀ or Ⴜ, RtspSession.Ⴄ gets a count of 8 on the lt entry, and
			// Array.Clear zeroes the first 8 elements of the lu entry. Every other block passes 9
			// to RtspSession.Ⴄ for both buffers.
			if (holder.lo[holder.Ⴃ].Ⴅ.Ⴗ == BlockIndex.Ⴀ || holder.lo[holder.Ⴃ].Ⴅ.Ⴗ == BlockIndex.Ⴜ)
			{
				GarriTor.Rtsp.Extensions.RtspSession.Ⴄ<Array>(holder.lt[holder.Ⴈ].Ⴃ, 0, 8, 'Ņ', 273);
				Array.Clear((Array)holder.lu[holder.Ⴜ].Ⴃ, 0, 8);
				return;
			}
			GarriTor.Rtsp.Extensions.RtspSession.Ⴄ<Array>(holder.lt[holder.Ⴈ].Ⴃ, 0, 9, 'ī', 383);
			GarriTor.Rtsp.Extensions.RtspSession.Ⴄ<Array>(holder.lu[holder.Ⴜ].Ⴃ, 0, 9, 'Ò', 134);
		}

		private static void BuildSlotTable()
		{
			// Creates 2*ႳႳ entries, one per value in BuildCodeTable's range [-ႳႳ, ႳႳ) after
			// shifting by ႳႳ.
			for (int slot = 0; slot < RateLimits.ႳႳ * 2; slot++)
			{
				RateController.SampleEntries[slot] = new TextHelper();
			}
		}

		internal static void BuildCodeTable()
		{
			TextHelper[] entries = RateController.SampleEntries;
			int center = RateLimits.ႳႳ;
			CodeEntry2[] codes = BitPacker.jb;
			// Each value is stored at center + value, so -ႳႳ lands at index 0 and ႳႳ-1 at index
			// 2*ႳႳ-1.
			for (int value = -RateLimits.ႳႳ; value < RateLimits.ႳႳ; value++)
			{
				// The low bit of bits holds the sign, 1 for negatives. For example, value -3 gives
				// magnitude 3, StartIndex 3 and EndIndex 1, while value 3 gives EndIndex 0.
				int sign = value < 0 ? 1 : 0;
				int magnitude = sign != 0 ? -value : value;
				int bits = sign;
				if (magnitude <= 4)
				{
					entries[center + value].StartIndex = (short)magnitude;
				}
				else
				{
					// The search starts at code 5 and stops at 11 or at the first code whose Ⴗ
					// exceeds magnitude. Stepping back then leaves the last code with Ⴗ at most
					// magnitude, or 4 if codes[5].Ⴗ already exceeds it.
					int code = 4;
					while (++code < 11 && codes[code].Ⴗ <= magnitude)
					{
					}
					entries[center + value].StartIndex = (short)(--code);
					// The remainder above that code's Ⴗ is shifted above the sign bit. A remainder
					// of 2 on a negative value gives bits 5.
					bits |= magnitude - codes[code].Ⴗ << 1;
				}
				entries[center + value].EndIndex = (short)bits;
				// cost is stored only when the slot's Ⴗ is nonzero; otherwise that ChunkOffsets
				// index keeps whatever it held before.
				int cost = 0;
				CodeEntry2[] table = BitPacker.jb;
				int slot = entries[center + value].StartIndex;
				if (table[slot].Ⴗ != 0)
				{
					int extra = entries[center + value].EndIndex;
					int length = table[slot].Ⴃ;
					if (length != 0)
					{
						// Ⴓ receives the slot's Ⴄ and Ⴈ fields, the remainder (extra >> 1) and the
						// length Ⴃ. A zero length skips this term.
						cost += Ⴓ(table[slot].Ⴄ, 0, table[slot].Ⴈ, 0, extra >> 1, length);
					}
					// The sign bit selects DistortionTable[127] for negative values and
					// DistortionTable[128] otherwise.
					cost += (int)DistortionTable[(extra & 1) != 0 ? 127 : 128];
					RateController.ChunkOffsets[value + RateLimits.ႳႳ] = cost;
				}
			}
			// ExtraEntries and ChunkSizes now refer to the same objects as SampleEntries and
			// ChunkOffsets, so later writes through either name are seen by both. Both counts are
			// set to ႳႳ, the center index, not the 2*ႳႳ entries built above.
			RateController.ExtraEntries = RateController.SampleEntries;
			RateController.ExtraEntryCount = RateLimits.ႳႳ;
			RateController.ChunkSizes = RateController.ChunkOffsets;
			RateController.ChunkCount = RateLimits.ႳႳ;
		}
	}
}
