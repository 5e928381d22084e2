/*
 * Derives an encoder's rate-control values. From picture size it sets a bit budget and per-channel
 * rate limits. For each frame it sets a target bit count and a quantizer level, and it tracks a
 * buffer level from how spent bits compare with the frame-rate allowance. Methods take the encoder
 * by ref and write results into its fields, so later calls read what earlier ones stored.
 * ComputeBitAllocation runs InitializeRateTables before deriving channel limits, then copies
 * coefficient tables. A rate-distortion cost helper and a routine that writes one block kind and
 * vector into a macroblock and its 16 partitions complete the set.
 */
namespace Codec
{
	internal static partial class RateController
	{
		internal static void UpdateQuantizer(ref Encoder encoder)
		{
			int level;
			// A negative FixedLevel means no forced level, so LevelHistory[1] is used; either way
			// the level indexes DcPredictors and AcPredictors and must lie within them.
			if (encoder.RateSettings.FixedLevel >= 0)
			{
				level = encoder.RateSettings.FixedLevel;
			}
			else
			{
				level = encoder.LevelHistory[1];
			}
			int bits = 0;
			int share = 0;
			// Share is the percentage of modes 2 and 3 among all four mode counts; it stays 0 when
			// nothing was counted, which avoids dividing by zero.
			int total = encoder.ModeCounts[0] + encoder.ModeCounts[1] + encoder.ModeCounts[2] + encoder.ModeCounts[3];
			// IntraCount as a percentage of the picture's macroblocks; the macroblock width and
			// height must be nonzero.
			int intraShare = 100 * encoder.IntraCount / (encoder.Picture.MacroblockWidth * encoder.Picture.MacroblockHeight);
			if (total != 0)
			{
				share = (encoder.ModeCounts[2] + encoder.ModeCounts[3]) * 100 / total;
			}
			// The larger percentage wins; it indexes DefaultTable and ChannelMap, so those tables
			// need entries up to 100.
			if (intraShare > share)
			{
				share = intraShare;
			}
			// For FrameType 2 the previous TargetBits is kept.
			if (encoder.FrameType != 2)
			{
				bits = DcPredictors[level];
				// Example: DcPredictors 2000, BlockSizes 80, DefaultTable 50 give 2000*80/100 =
				// 1600, then 1600*50/100 = 800; MotionLevel above 14 uses entry 14.
				bits = bits * BlockSizes[encoder.MotionLevel < 15 ? encoder.MotionLevel : 14] / 100;
				bits = bits * DefaultTable[share] / 100;
				if (encoder.Profile.Interlaced == 0 && encoder.CodingPass == 2)
				{
					bits /= 2;
				}
				// Because of else-if, an AcPredictors cap below 110 wins over the 110 floor.
				if (bits > AcPredictors[level])
				{
					bits = AcPredictors[level];
				}
				else if (bits < 110)
				{
					bits = 110;
				}
				encoder.TargetBits = bits;
			}
			if (encoder.RateSettings.FixedLevel == -1 && encoder.FrameType != 2)
			{
				// Each threshold passed adds one step: TargetBits 1100 adds 2, while exactly 1500
				// adds 4 because the last test is inclusive.
				encoder.QuantizerLevel = encoder.BaseQuantizer;
				if (encoder.TargetBits > 750)
				{
					encoder.QuantizerLevel++;
				}
				if (encoder.TargetBits > 1000)
				{
					encoder.QuantizerLevel++;
				}
				if (encoder.TargetBits > 1250)
				{
					encoder.QuantizerLevel++;
				}
				if (encoder.TargetBits >= 1500)
				{
					encoder.QuantizerLevel++;
				}
				// The ChannelMap floor comes before the MaxQuantizer cap, so the cap wins when the
				// two conflict.
				if (encoder.QuantizerLevel < ChannelMap[share])
				{
					encoder.QuantizerLevel = ChannelMap[share];
				}
				if (encoder.QuantizerLevel > encoder.MaxQuantizer)
				{
					encoder.QuantizerLevel = encoder.MaxQuantizer;
				}
			}
			else
			{
				encoder.QuantizerLevel = encoder.BaseQuantizer;
			}
			if (encoder.FrameType != 2)
			{
				encoder.SkippedFrames = 0;
			}
		}

		internal static int ComputeBudget(int first, int second, int third)
		{
			return 0;
		}

		internal static int SetFrameLevel(ref Encoder encoder, int level)
		{
			return 0;
		}

		internal static int ResetState(ref Encoder encoder)
		{
			int result = 0;
			return result;
		}

		/// <summary>
		/// Walks every component, table and entry, packing each uint block into the byte block at
		/// the same position with BitPacker.BlockLength; both arrays need at least RateLimits'
		/// dimensions.
		/// </summary>
		internal static void CopyCoefficients(uint[][][][] source, byte[][][][] target)
		{
			for (int i = 0; i < RateLimits.ComponentCount; i++)
			{
				for (int j = 0; j < RateLimits.TableCount; j++)
				{
					for (int k = 0; k < RateLimits.EntryCount; k++)
					{
						PackCoefficients(source[i][j][k], 0, target[i][j][k], 0, BitPacker.BlockLength, 0);
					}
				}
			}
		}

		public static void ApplyLevelTables(ref Encoder encoder, int level)
		{
			encoder.Frame.Width = WidthTable[level];
			encoder.Frame.Height = HeightTable[level];
		}

		/// <summary>
		/// Size is capped at 160 and stretched by sharpness: size 200 with Sharpness 64 gives side
		/// 160, stretch 1.1, scaled side 176, budget 3*176*176 = 92928.
		/// </summary>
		public static void ComputeBitAllocation(ref Encoder encoder, int size)
		{
			int sharpness;
			int limit = 160;
			if (size < 160)
			{
				limit = size;
			}
			double side = limit;
			double factor = 3;
			Warmup();
			encoder.BitBudget = (int)(factor * (side * side));
			if (encoder.Sharpness > 0)
			{
				sharpness = encoder.Sharpness;
			}
			else
			{
				sharpness = 0;
			}
			double stretch = 1 + 0.0015625 * sharpness;
			double scaledSide = (int)(side * stretch);
			encoder.BitBudget = (int)(factor * (scaledSide * scaledSide));
			if (encoder.ComplexityIndex <= 31u)
			{
				// Multiplication binds before the shift, so an entry of 16 doubles the budget;
				// ComplexityIndex above 31 uses entry 31.
				encoder.BitBudget += encoder.BitBudget * ActivityTable[encoder.ComplexityIndex] >> 4;
			}
			else
			{
				encoder.BitBudget += encoder.BitBudget * ActivityTable[31] >> 4;
			}
			if (encoder.BitBudget < 125)
			{
				encoder.BitBudget = 125;
			}
			// The block budget is hundredths of the bit budget, with a floor of 1.
			encoder.Frame.BlockBudget = encoder.BitBudget / 100;
			if (encoder.Frame.BlockBudget < 1)
			{
				encoder.Frame.BlockBudget = 1;
			}
			InitializeRateTables(ref encoder);
			if (encoder.Picture.ModeLocked != 0)
			{
				encoder.Picture.Mode = MacroblockMode.Adaptive;
			}
			// Scale grows with size and has a floor of 8, which also keeps the division by scale
			// below from being zero.
			int scale = (int)PowerCalculator.Power(size, 1.25, 'č', 323);
			if (scale < 8)
			{
				scale = 8;
			}
			int index;
			// Large budgets are divided by 100 and keep BudgetScale 1, so limits become
			// bitrate*scale/100. Smaller budgets keep full units with BudgetScale 100 and limits
			// of bitrate*scale. ChannelRates starts equal to each limit.
			if (encoder.BitBudget > 1000)
			{
				encoder.BudgetScale = 1;
				encoder.BitBudget /= 100;
				for (index = 0; index < NumericBounds.ShortBound11; index++)
				{
					if (encoder.Profile.Bitrates[index] >= NumericBounds.IntMaxValue)
					{
						encoder.ChannelLimits[index] = NumericBounds.IntMaxValue;
					}
					else
					{
						// The product is formed in long and saturated at IntMaxValue so large
						// bitrates cannot wrap.
						long scaled = (long)encoder.Profile.Bitrates[index] * scale / 100;
						encoder.ChannelLimits[index] = scaled >= NumericBounds.IntMaxValue ? NumericBounds.IntMaxValue : (int)scaled;
					}
					encoder.ChannelRates[index] = encoder.ChannelLimits[index];
				}
			}
			else
			{
				encoder.BudgetScale = 100;
				for (index = 0; index < NumericBounds.ShortBound11; index++)
				{
					// The test runs before multiplying, so bitrate*scale cannot exceed
					// IntMaxValue.
					if (encoder.Profile.Bitrates[index] >= NumericBounds.IntMaxValue / scale)
					{
						encoder.ChannelLimits[index] = NumericBounds.IntMaxValue;
					}
					else
					{
						encoder.ChannelLimits[index] = encoder.Profile.Bitrates[index] * scale;
					}
					encoder.ChannelRates[index] = encoder.ChannelLimits[index];
				}
			}
			CopyCoefficients(encoder.Frame.Coefficients, encoder.Picture.Tables.Coefficients);
			CopyReferencePlanes(encoder);
		}

		public static void UpdateBufferState(ref Encoder encoder)
		{
			// Per-frame allowance: 30 fps gives 33333; RateReduction 4 scales it by 12/16 to
			// 24999.
			int frameBits = (int)(1e+06 / encoder.RateSettings.FrameRate);
			if (encoder.RateSettings.RateReduction != 0)
			{
				frameBits = frameBits * (16 - encoder.RateSettings.RateReduction) / 16;
			}
			// Reaching the allowance in this frame, or in the rest of the window, raises the level
			// by 4, caps it at 16 and clears both counters.
			if (encoder.FrameBits >= frameBits || encoder.WindowBits - encoder.FrameBits >= frameBits)
			{
				encoder.BufferLevel += 4;
				if (encoder.BufferLevel > 16)
				{
					encoder.BufferLevel = 16;
				}
				encoder.FrameBits = 0;
				encoder.WindowBits = 0;
				return;
			}
			if (encoder.FrameBits == 0)
			{
				encoder.BufferLevel = 4;
				return;
			}
			// A window above the allowance divided by 0.95 raises the level by 2.
			if (frameBits * 100 < encoder.WindowBits * 95)
			{
				encoder.BufferLevel += 2;
				encoder.FrameBits = 0;
				encoder.WindowBits = 0;
				if (encoder.BufferLevel > 16)
				{
					encoder.BufferLevel = 16;
				}
			}
			// This test also runs after the branch above. Once WindowBits is cleared, a positive
			// allowance makes it true, so the net change is +1. The level stays within 4..16
			// because it indexes PacketSizes.
			if (frameBits * 100 > encoder.WindowBits * PacketSizes[encoder.BufferLevel])
			{
				encoder.BufferLevel--;
				encoder.FrameBits = 0;
				encoder.WindowBits = 0;
				if (encoder.BufferLevel < 4)
				{
					encoder.BufferLevel = 4;
				}
			}
		}

		public static int CalculateSad(short[] first, short[] second)
		{
			return 0;
		}

		public static int GetFrameCost(DecoderContext context, int frame)
		{
			int result = 0;
			return result;
		}

		public static int GetLevelCount(DecoderContext context)
		{
			int result = 0;
			return result;
		}

		internal static int GetMinimumQuality(DecoderContext context)
		{
			int result;
			result = 0;
			return result;
		}

		public static int ComputeResidual(DecoderContext context, StringTable table)
		{
			uint result = 0;
			return (int)result;
		}

		internal static int ResolveSliceOffset(DecoderContext context, MacroblockInfo macroblock, int slice, ref string label, ref string detail)
		{
			int result = 0;
			return result;
		}

		public static int GetQualityStep(DecoderContext context)
		{
			int result = 0;
			return result;
		}

		internal static void SelectBestMatch(ref Encoder encoder, DecoderContext context, ChunkContext chunk, MacroblockInfo macroblock, ref BlockData best, BlockData first, BlockData second, ref string label, ref string detail, ref int cost, ref int x, ref int y)
		{
		}

		public static int EstimateBlockCost(Encoder encoder, DecoderContext context, ref int bits, ref int x, ref int y)
		{
			return 0;
		}

		public static int EstimateIntraCost(ref Encoder encoder, DecoderContext context, ref int bits, ref int x, ref int y)
		{
			return 0;
		}

		internal static int GetSliceCount(DecoderContext context)
		{
			int result = 0;
			return result;
		}

		public static uint GetPictureFlags(StringTable table, DecoderContext context)
		{
			int flags = 0;
			return (uint)flags;
		}

		internal static int ComputeLambdaCost(ref Encoder encoder, DecoderContext context, ref int distortion, ref int rate, int mode)
		{
			// Addition binds before the shift, so this is distortion*Lambda/256 rounded: 100*300
			// gives (30000+128)>>8 = 117, plus RateWeight*rate.
			return (128 + distortion * context.Lambda >> 8) + context.RateWeight * rate;
		}

		public static int EstimateInterCost(ref Encoder encoder, DecoderContext context, ref int bits, ref int x, ref int y)
		{
			return 0;
		}

		public static int EncodeBlock(BlockIndex index, int[] values)
		{
			byte[] buffer = new byte[4];
			// Indices outside 5..9 fall back to BlockIndex.Default; Lengths is read at index minus
			// 5, so Default must also lie in 5..9.
			if ((int)index < 5 || (int)index > 9)
			{
				index = BlockIndex.Default;
			}
			BitPacker.WriteBits(buffer, values);
			return PackBlock(BitPacker.Reference, 0, buffer, 0, BitPacker.Lengths[(int)index - 5]);
		}

		public static void ApplyMacroblockParams(DecoderContext context, BlockIndex index, BitCursor vector)
		{
			int partition;
			// The same kind and vector go to the macroblock header and to all 16 partition blocks,
			// so every partition predicts from one vector.
			context.Slice.Macroblocks[context.Slice.CurrentIndex].Header.Kind = index;
			context.Slice.Macroblocks[context.Slice.CurrentIndex].Header.Prediction.Vector.X = vector.X;
			context.Slice.Macroblocks[context.Slice.CurrentIndex].Header.Prediction.Vector.Y = vector.Y;
			for (partition = 0; partition < 16; partition++)
			{
				((BlockReference)context.Slice.Partitions[partition].Block).Kind = (BlockData)index;
				((BlockReference)context.Slice.Partitions[partition].Block).Prediction.Vector.X = vector.X;
				((BlockReference)context.Slice.Partitions[partition].Block).Prediction.Vector.Y = vector.Y;
			}
		}

		public static int CountNonZero(int[] values)
		{
			int count = 0;
			return count + 1;
		}

		internal static int PredictMacroblock(DecoderContext context, int[] values, int offset, BlockData block, BitCursor first, BitCursor second, int[] costs)
		{
			return 0;
		}

		internal static int ResolvePartitionOffset(DecoderContext context, int[] values, int offset, ref string label, ref string detail)
		{
			int result = 0;
			return result;
		}

		internal static uint EstimateMotion(DecoderContext context, int[] values, int offset, TextUtilities2 vectors)
		{
			return 0u;
		}

		internal static void RefineVectors(DecoderContext context, ref int first, ref int second, TextUtilities2 vectors)
		{
		}
	}
}
