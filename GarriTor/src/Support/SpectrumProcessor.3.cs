/*
 * Chooses which of the active channel's fifteen Bands buffers to keep for one block, so that its
 * bit count fits the average, minimum and maximum targets in the Filterer settings. An average
 * target moves the choice against AverageReservoir and eases AverageFloat toward it at a limited
 * rate. Minimum and maximum targets then push the choice up or down against MinMaxReservoir. The
 * kept buffer is padded or truncated, its index goes to Choice, and both reservoirs are charged
 * with the bits it uses.
 */
using System;

namespace Support
{
	internal sealed partial class SpectrumProcessor
	{
		public bool DecodeGranule()
		{
			ChannelData block = ActiveChannel;
			Filterer manager = (Filterer)((ContextTable)Frame.Backend).Settings;
			DecodeState info = Frame.Info as DecodeState;
			ScratchBuffer setup = info.Buffer as ScratchBuffer;
			ChannelInfo2 bitrate_info = setup.BitrateInfo as ChannelInfo2;

			// The starting index comes from AverageFloat and is used directly into Bands, so it
			// has to land in 0..14.
			int choice = (int)ContextRef.Round(manager.AverageFloat, 0, '\u00AF', 152);
			int number_of_bits = block.Bands[choice].ByteCount() * 8;
			int min_target_bits;
			int max_target_bits;
			int avg_target_bits;
			// A non-zero channel index multiplies each per-block target by ShortPerLong.
			if (ChannelIndex > 0)
			{
				min_target_bits = manager.MinBitsPer * manager.ShortPerLong;
				max_target_bits = manager.MaxBitsPer * manager.ShortPerLong;
				avg_target_bits = manager.AverageBitsPer * manager.ShortPerLong;
			}
			else
			{
				min_target_bits = manager.MinBitsPer;
				max_target_bits = manager.MaxBitsPer;
				avg_target_bits = manager.AverageBitsPer;
			}
			// Half the block size, e.g. a block size of 2048 gives 1024.
			int samples = setup.BlockSizes[ChannelIndex] >> 1;
			// The truncated fill level both reservoirs steer toward, e.g. 4000 reservoir bits at
			// bias 0.1 gives 400.
			int desired_fill = (int)(bitrate_info.ReservoirBits * bitrate_info.ReservoirBias);

			// With no management, the first caller claims manager.Block and later callers get
			// false while Block stays set.
			if (manager.Managed <= 0)
			{
				if (manager.Block != null)
				{
					return false;
				}
				manager.Block = this;
				return true;
			}
			manager.Block = this;

			if (manager.AverageBitsPer > 0)
			{
				float slew = 0f;
				float slew_limit = 15f / bitrate_info.SlewDamp;
				// Each search stops at an index bound or once the block's bits cross the average
				// target.
				if (manager.AverageReservoir + (number_of_bits - avg_target_bits) > desired_fill)
				{
					while (choice > 0 && number_of_bits > avg_target_bits && manager.AverageReservoir + (number_of_bits - avg_target_bits) > desired_fill)
					{
						choice--;
						number_of_bits = block.Bands[choice].ByteCount() * 8;
					}
				}
				else if (manager.AverageReservoir + (number_of_bits - avg_target_bits) < desired_fill)
				{
					while (choice + 1 < 15 && number_of_bits < avg_target_bits && manager.AverageReservoir + (number_of_bits - avg_target_bits) < desired_fill)
					{
						choice++;
						number_of_bits = block.Bands[choice].ByteCount() * 8;
					}
				}
				// Limiting slew to plus or minus 15 / SlewDamp caps how far AverageFloat can move
				// in one block; the choice is then taken again from the updated value.
				slew = (float)(ContextRef.Round(choice - manager.AverageFloat, 0, '\u032F', 792) / samples * info.Mode);
				if (slew < -slew_limit)
				{
					slew = -slew_limit;
				}
				if (slew > slew_limit)
				{
					slew = slew_limit;
				}
				float average_float;
				manager.AverageFloat = average_float = manager.AverageFloat + slew / info.Mode * samples;
				choice = (int)FrameDecoder.ScaleValue(average_float, 370, '\u012E');
				number_of_bits = block.Bands[choice].ByteCount() * 8;
			}

			if (manager.MinBitsPer > 0 && number_of_bits < min_target_bits)
			{
				// This can run choice up to 15, which the else branch below clamps to 14.
				while (manager.MinMaxReservoir - (min_target_bits - number_of_bits) < 0)
				{
					choice++;
					if (choice >= 15)
					{
						break;
					}
					number_of_bits = block.Bands[choice].ByteCount() * 8;
				}
			}

			if (manager.MaxBitsPer > 0 && number_of_bits > max_target_bits)
			{
				// This can run choice down to -1, meaning even index 0 is too big.
				while (manager.MinMaxReservoir + (number_of_bits - max_target_bits) > bitrate_info.ReservoirBits)
				{
					choice--;
					if (choice < 0)
					{
						break;
					}
					number_of_bits = block.Bands[choice].ByteCount() * 8;
				}
			}

			if (choice < 0)
			{
				// Bytes that still fit within the maximum plus the reservoir's free room, e.g.
				// (1000 + (4000 - 3000)) / 8 = 250.
				int max_size = (max_target_bits + (bitrate_info.ReservoirBits - manager.MinMaxReservoir)) / 8;
				manager.Choice = choice = 0;
				if (block.Bands[choice].ByteCount() > max_size)
				{
					block.Bands[choice].Truncate(max_size * 8);
					number_of_bits = block.Bands[choice].ByteCount() * 8;
				}
			}
			else
			{
				// Rounded up to whole bytes: minimum 1000 and reservoir 200 give 100 bytes, so a
				// 90-byte buffer gets 10 zero bytes.
				int min_size = (min_target_bits - manager.MinMaxReservoir + 7) / 8;
				if (choice >= 15)
				{
					choice = 14;
				}
				manager.Choice = choice;
				min_size -= block.Bands[choice].ByteCount();
				while (min_size-- > 0)
				{
					block.Bands[choice].Write(0, 8);
				}
				number_of_bits = block.Bands[choice].ByteCount() * 8;
			}

			// Overshoot past the maximum or shortfall below the minimum is charged to
			// MinMaxReservoir; otherwise it drifts back toward desired_fill without crossing it.
			if (manager.MinBitsPer > 0 || manager.MaxBitsPer > 0)
			{
				if (max_target_bits > 0 && number_of_bits > max_target_bits)
				{
					manager.MinMaxReservoir += number_of_bits - max_target_bits;
				}
				else if (min_target_bits > 0 && number_of_bits < min_target_bits)
				{
					manager.MinMaxReservoir += number_of_bits - min_target_bits;
				}
				else if (manager.MinMaxReservoir > desired_fill)
				{
					if (max_target_bits > 0)
					{
						manager.MinMaxReservoir += number_of_bits - max_target_bits;
						if (manager.MinMaxReservoir < desired_fill)
						{
							manager.MinMaxReservoir = desired_fill;
						}
					}
					else
					{
						manager.MinMaxReservoir = desired_fill;
					}
				}
				else
				{
					if (min_target_bits > 0)
					{
						manager.MinMaxReservoir += number_of_bits - min_target_bits;
						if (manager.MinMaxReservoir > desired_fill)
						{
							manager.MinMaxReservoir = desired_fill;
						}
					}
					else
					{
						manager.MinMaxReservoir = desired_fill;
					}
				}
			}

			if (manager.AverageBitsPer > 0)
			{
				if (ChannelIndex > 0)
				{
					avg_target_bits = manager.AverageBitsPer * manager.ShortPerLong;
				}
				else
				{
					avg_target_bits = manager.AverageBitsPer;
				}
				manager.AverageReservoir += number_of_bits - avg_target_bits;
			}
			return true;
		}

		
		/// <summary>
		/// Thirty-two negative weights, each further from zero than the one before.
		/// </summary>
		internal static float[] BandScaleWeights = new float[]
		{
			-0.009935f,
			-0.011245f,
			-0.012726f,
			-0.014397f,
			-0.016282f,
			-0.018407f,
			-0.020800f,
			-0.023494f,
			-0.026522f,
			-0.029923f,
			-0.033737f,
			-0.038010f,
			-0.042787f,
			-0.048121f,
			-0.054064f,
			-0.060671f,
			-0.068000f,
			-0.076109f,
			-0.085054f,
			-0.094892f,
			-0.105675f,
			-0.117451f,
			-0.130260f,
			-0.144134f,
			-0.159093f,
			-0.175146f,
			-0.192286f,
			-0.210490f,
			-0.229718f,
			-0.249913f,
			-0.271001f,
			-0.292893f
		};
	}
}
