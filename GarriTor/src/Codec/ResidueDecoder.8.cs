/*
 * Fills the decoder's per-block settings from its profile, quality level and channel mask. It
 * clears the step arrays, resets the frame switches to defaults, and then one of three profile
 * branches writes threshold values into the twenty bucket slots used here. Each quality test is a
 * separate if, so levels stack: a higher quality runs every lower level's writes before overriding
 * some of them. The resulting switches then pick the context's coding tables, its table offset and
 * the search routine stored in a.Search, and the block extension flag has the last word on that
 * routine.
 */
using System;

namespace Codec
{
	internal static partial class ResidueDecoder
	{
		/// <summary>
		/// Works through the ref parameter and returns nothing. It reads Profile, Quality,
		/// ChannelMask, BlockInfo, Source.Bandwidth and Histogram, and writes the step arrays,
		/// StepCount, Totals, Context and Search along with the frame settings.
		/// </summary>
		public static void AllocateBits(ref LzmaDecoder a)
		{
			var frame = a.Frame;
			var profile = a.Profile;
			var quality = a.Quality;
			var info = a.BlockInfo;
			var index = 0;
			// Later writes reach index 19 in StepSizes and Buckets, so those arrays need at least
			// twenty entries or the writes throw IndexOutOfRangeException.
			while (index < IntegerBounds.HeaderBits)
			{
				a.StepSizes[index] = 0;
				a.StepLimits[index] = 0;
				a.StepOffsets[index] = 0;
				index++;
			}
			
			// These are baseline switch values. Profiles 1, 2 and 3 clear some of them as quality
			// rises, and the code after the switch reads Header, Height, Width, Columns, Step,
			// Pitch and Ready.
			a.StepCount = 0;
			frame.Depth = 1;
			frame.Header = ChannelModes.Separate;
			frame.Width = 1;
			frame.Height = 1;
			frame.Stride = 1;
			frame.Rows = 1;
			frame.Step = 1;
			frame.Pitch = 1;
			frame.Pair[0] = 7;
			frame.Pair[1] = 7;
			frame.Phase2 = 8;
			frame.Cursor = 32;
			frame.Columns = 1;
			frame.Ready = 1;
			frame.Completed = 0;
			frame.Pending = CodecLimits.DefaultPending;
			a.Totals[0] = 0;
			a.Totals[1] = 0;
			index = 0;
			// Every bucket starts at zero, and that is all a profile other than 0 to 3 gets, since
			// the switch has no default branch.
			while (index < IntegerBounds.HeaderBits)
			{
				frame.Buckets[index] = 0;
				index++;
			}
			
			// Mask bits 1, 2 and 4 each govern five buckets: 0, 2, 3, 13, 16; then 4, 5, 8, 14,
			// 17; then 6, 7, 9, 15, 18. A clear bit pushes its whole group to IntMax.
			var mask = a.ChannelMask;
			switch (profile)
			{
				// Profile 0 never reads quality, so only these fixed thresholds and the mask
				// decide its buckets.
				case 0:
				{
					frame.Buckets[0] = 0;
					frame.Buckets[4] = 0;
					frame.Buckets[6] = 0;
					frame.Buckets[2] = 0;
					frame.Buckets[5] = 0;
					frame.Buckets[7] = 0;
					frame.Buckets[3] = 0;
					frame.Buckets[8] = 0;
					frame.Buckets[9] = 0;
					frame.Buckets[1] = 0;
					frame.Buckets[10] = 1000;
					frame.Buckets[11] = 1000;
					frame.Buckets[19] = 2000;
					frame.Buckets[12] = 1000;
					frame.Buckets[13] = 1000;
					frame.Buckets[14] = 1000;
					frame.Buckets[15] = 1000;
					frame.Buckets[16] = 2500;
					frame.Buckets[17] = 5000;
					frame.Buckets[18] = 5000;
					frame.Pair[0] = 7;
					frame.Pair[1] = 15;
					frame.Completed = 0;
					frame.Pending = CodecLimits.DefaultPending;
					if ((mask & 1) == 0)
					{
						frame.Buckets[13] = IntegerBounds.IntMax;
						frame.Buckets[2] = IntegerBounds.IntMax;
						frame.Buckets[0] = IntegerBounds.IntMax;
						frame.Buckets[3] = IntegerBounds.IntMax;
						frame.Buckets[16] = IntegerBounds.IntMax;
					}
					
					if ((mask & 2) == 0)
					{
						frame.Buckets[5] = IntegerBounds.IntMax;
						frame.Buckets[4] = IntegerBounds.IntMax;
						frame.Buckets[8] = IntegerBounds.IntMax;
						frame.Buckets[14] = IntegerBounds.IntMax;
						frame.Buckets[17] = IntegerBounds.IntMax;
					}
					
					if ((mask & 4) == 0)
					{
						frame.Buckets[7] = IntegerBounds.IntMax;
						frame.Buckets[6] = IntegerBounds.IntMax;
						frame.Buckets[9] = IntegerBounds.IntMax;
						frame.Buckets[15] = IntegerBounds.IntMax;
						frame.Buckets[18] = IntegerBounds.IntMax;
					}
					
					break;
				}
				// Profiles 1 and 3 share one branch, which starts from higher thresholds than
				// profile 0 and then refines them by quality.
				case 1:
				case 3:
				{
					frame.Buckets[2] = 0;
					frame.Buckets[0] = 0;
					frame.Buckets[1] = 0;
					frame.Buckets[3] = 0;
					frame.Buckets[10] = 1000;
					frame.Buckets[11] = 1000;
					frame.Buckets[19] = 2500;
					frame.Buckets[12] = 1000;
					frame.Buckets[5] = 1000;
					frame.Buckets[7] = 1000;
					frame.Buckets[4] = 1000;
					frame.Buckets[6] = 1000;
					frame.Buckets[8] = 1000;
					frame.Buckets[9] = 1000;
					frame.Buckets[13] = 1500;
					frame.Buckets[14] = 1500;
					frame.Buckets[15] = 1500;
					frame.Buckets[16] = 5000;
					frame.Buckets[17] = 10000;
					frame.Buckets[18] = 10000;
					frame.Pair[0] = 15;
					frame.Pair[1] = 31;
					frame.Completed = 0;
					frame.Pending = CodecLimits.DefaultPending;
					if ((mask & 1) == 0)
					{
						frame.Buckets[13] = IntegerBounds.IntMax;
						frame.Buckets[2] = IntegerBounds.IntMax;
						frame.Buckets[0] = IntegerBounds.IntMax;
						frame.Buckets[3] = IntegerBounds.IntMax;
						frame.Buckets[16] = IntegerBounds.IntMax;
					}
					
					if ((mask & 2) == 0)
					{
						frame.Buckets[5] = IntegerBounds.IntMax;
						frame.Buckets[4] = IntegerBounds.IntMax;
						frame.Buckets[8] = IntegerBounds.IntMax;
						frame.Buckets[14] = IntegerBounds.IntMax;
						frame.Buckets[17] = IntegerBounds.IntMax;
					}
					
					if ((mask & 4) == 0)
					{
						frame.Buckets[7] = IntegerBounds.IntMax;
						frame.Buckets[6] = IntegerBounds.IntMax;
						frame.Buckets[9] = IntegerBounds.IntMax;
						frame.Buckets[15] = IntegerBounds.IntMax;
						frame.Buckets[18] = IntegerBounds.IntMax;
					}
					
					// From quality 1, Ready, Width and Height are cleared, so the code after the
					// switch drops the extra table offset and takes the default tables. Raises
					// inside the mask tests touch only present channels, so absent ones keep
					// IntMax.
					if (quality > 0)
					{
						frame.Ready = 0;
						a.StepSizes[17] = 4;
						a.StepSizes[18] = 4;
						a.StepSizes[16] = 2;
						frame.Buckets[12] = 1500;
						frame.Buckets[10] = 1500;
						frame.Buckets[11] = 1500;
						frame.Buckets[19] = 5000;
						if ((mask & 1) != 0)
						{
							frame.Buckets[13] = 2000;
							frame.Buckets[16] = 10000;
						}
						
						if ((mask & 2) != 0)
						{
							frame.Buckets[5] = 1500;
							frame.Buckets[4] = 1500;
							frame.Buckets[8] = 1500;
							frame.Buckets[14] = 2000;
							frame.Buckets[17] = 20000;
						}
						
						if ((mask & 4) != 0)
						{
							frame.Buckets[7] = 1500;
							frame.Buckets[6] = 1500;
							frame.Buckets[9] = 1500;
							frame.Buckets[15] = 2000;
							frame.Buckets[18] = 20000;
						}
						
						frame.Width = 0;
						frame.Height = 0;
						frame.Completed = 1;
						frame.Pending = CodecLimits.DefaultPending;
					}
					
					if (quality > 1)
					{
						a.StepSizes[17] = 15;
						a.StepSizes[18] = 15;
						a.StepSizes[16] = 7;
						frame.Buckets[12] = 2000;
						frame.Buckets[10] = 2000;
						frame.Buckets[11] = 2000;
						frame.Buckets[19] = 7500;
						if ((mask & 1) != 0)
						{
							frame.Buckets[13] = 2000;
							frame.Buckets[16] = 25000;
						}
						
						if ((mask & 2) != 0)
						{
							frame.Buckets[5] = 2000;
							frame.Buckets[4] = 2000;
							frame.Buckets[8] = 2000;
							frame.Buckets[14] = 2500;
							frame.Buckets[17] = 50000;
						}
						
						if ((mask & 4) != 0)
						{
							frame.Buckets[7] = 2000;
							frame.Buckets[6] = 2000;
							frame.Buckets[9] = 2000;
							frame.Buckets[15] = 2500;
							frame.Buckets[18] = 50000;
						}
						
						frame.Rows = 2;
						frame.Pair[0] = 31;
						frame.Pair[1] = 63;
					}
					
					// From quality 3, buckets 16 to 18 become IntMax whatever the mask says. Step
					// sizes of 2 go to indices 10, 11 and 19, and, for present channels, 2 goes to
					// 8 or 9 and 4 to 14 or 15.
					if (quality > 2)
					{
						frame.Stride = 0;
						a.StepSizes[10] = 2;
						a.StepSizes[11] = 2;
						a.StepSizes[19] = 2;
						if ((mask & 2) != 0)
						{
							a.StepSizes[8] = 2;
							a.StepSizes[14] = 4;
						}
						
						if ((mask & 4) != 0)
						{
							a.StepSizes[9] = 2;
							a.StepSizes[15] = 4;
						}
						
						frame.Buckets[18] = IntegerBounds.IntMax;
						frame.Buckets[17] = IntegerBounds.IntMax;
						frame.Buckets[16] = IntegerBounds.IntMax;
						frame.Pair[0] = 63;
						frame.Pair[1] = 127;
					}
					
					// Quality 4 zeroes those step sizes again and clears Depth and Rows. Quality 5
					// restores them, so exactly quality 4 ends with them at zero.
					if (quality > 3)
					{
						a.StepSizes[10] = 0;
						a.StepSizes[11] = 0;
						a.StepSizes[19] = 0;
						a.StepSizes[8] = 0;
						a.StepSizes[14] = 0;
						a.StepSizes[9] = 0;
						a.StepSizes[15] = 0;
						frame.Stride = 1;
						frame.Rows = 0;
						frame.Depth = 0;
						frame.Pair[0] = IntegerBounds.IntMax;
						frame.Pair[1] = IntegerBounds.IntMax;
					}
					
					// Quality 5 also lowers buckets 4 to 9 of present channels to 2000, and
					// buckets 14 and 15 to 4000.
					if (quality > 4)
					{
						frame.Stride = 0;
						a.StepSizes[10] = 2;
						a.StepSizes[11] = 2;
						a.StepSizes[19] = 2;
						if ((mask & 2) != 0)
						{
							a.StepSizes[8] = 2;
							a.StepSizes[14] = 4;
						}
						
						if ((mask & 4) != 0)
						{
							a.StepSizes[9] = 2;
							a.StepSizes[15] = 4;
						}
						
						if ((mask & 2) != 0)
						{
							frame.Buckets[5] = 2000;
							frame.Buckets[4] = 2000;
							frame.Buckets[8] = 2000;
							frame.Buckets[14] = 4000;
						}
						
						if ((mask & 4) != 0)
						{
							frame.Buckets[7] = 2000;
							frame.Buckets[6] = 2000;
							frame.Buckets[9] = 2000;
							frame.Buckets[15] = 4000;
						}
					}
					
					break;
				}
				// Profile 2 clears Ready and Rows up front. It is the only branch that reads
				// quality above 5, scans the histogram, changes Columns, Step and Pitch, switches
				// Header, or sets the stream type.
				case 2:
				{
					frame.Ready = 0;
					frame.Rows = 0;
					frame.Stride = 1;
					frame.Columns = 1;
					frame.Buckets[2] = 0;
					frame.Buckets[0] = 0;
					frame.Buckets[1] = 0;
					frame.Buckets[12] = 0;
					frame.Buckets[3] = 0;
					frame.Buckets[10] = 1000;
					frame.Buckets[11] = 1000;
					frame.Buckets[19] = 2500;
					frame.Buckets[5] = 1000;
					frame.Buckets[4] = 1000;
					frame.Buckets[8] = 1000;
					frame.Buckets[7] = 1000;
					frame.Buckets[6] = 1000;
					frame.Buckets[9] = 1000;
					frame.Buckets[13] = 2000;
					frame.Buckets[14] = 2000;
					frame.Buckets[15] = 2000;
					frame.Buckets[16] = 5000;
					frame.Buckets[17] = 10000;
					frame.Buckets[18] = 10000;
					frame.Pair[0] = 15;
					frame.Pair[1] = 31;
					frame.Header = ChannelModes.Separate;
					if ((mask & 1) == 0)
					{
						frame.Buckets[13] = IntegerBounds.IntMax;
						frame.Buckets[2] = IntegerBounds.IntMax;
						frame.Buckets[0] = IntegerBounds.IntMax;
						frame.Buckets[3] = IntegerBounds.IntMax;
						frame.Buckets[16] = IntegerBounds.IntMax;
					}
					
					if ((mask & 2) == 0)
					{
						frame.Buckets[5] = IntegerBounds.IntMax;
						frame.Buckets[4] = IntegerBounds.IntMax;
						frame.Buckets[8] = IntegerBounds.IntMax;
						frame.Buckets[14] = IntegerBounds.IntMax;
						frame.Buckets[17] = IntegerBounds.IntMax;
					}
					
					if ((mask & 4) == 0)
					{
						frame.Buckets[7] = IntegerBounds.IntMax;
						frame.Buckets[6] = IntegerBounds.IntMax;
						frame.Buckets[9] = IntegerBounds.IntMax;
						frame.Buckets[15] = IntegerBounds.IntMax;
						frame.Buckets[18] = IntegerBounds.IntMax;
					}
					
					// Quality 1 clears Width and Height, as in profiles 1 and 3, and lifts bucket
					// 12, which starts at zero in this profile, to 1000.
					if (quality > 0)
					{
						a.StepSizes[17] = 4;
						a.StepSizes[18] = 4;
						a.StepSizes[16] = 2;
						frame.Buckets[1] = 0;
						frame.Buckets[12] = 1000;
						frame.Buckets[10] = 2000;
						frame.Buckets[11] = 2000;
						frame.Buckets[19] = 5000;
						if ((mask & 1) != 0)
						{
							frame.Buckets[2] = 0;
							frame.Buckets[0] = 0;
							frame.Buckets[3] = 0;
							frame.Buckets[13] = 2000;
							frame.Buckets[16] = 10000;
						}
						
						if ((mask & 2) != 0)
						{
							frame.Buckets[5] = 1000;
							frame.Buckets[4] = 1000;
							frame.Buckets[8] = 1000;
							frame.Buckets[14] = 2000;
							frame.Buckets[17] = 20000;
						}
						
						if ((mask & 4) != 0)
						{
							frame.Buckets[7] = 1000;
							frame.Buckets[6] = 1000;
							frame.Buckets[9] = 1000;
							frame.Buckets[15] = 2000;
							frame.Buckets[18] = 20000;
						}
						
						frame.Width = 0;
						frame.Height = 0;
					}
					
					if (quality > 1)
					{
						a.StepSizes[16] = 7;
						a.StepSizes[17] = 15;
						a.StepSizes[18] = 15;
						frame.Buckets[12] = 2000;
						frame.Buckets[10] = 2000;
						frame.Buckets[11] = 2000;
						frame.Buckets[19] = 5000;
						if ((mask & 1) != 0)
						{
							frame.Buckets[13] = 2000;
							frame.Buckets[16] = 25000;
						}
						
						if ((mask & 2) != 0)
						{
							frame.Buckets[5] = 2000;
							frame.Buckets[4] = 2000;
							frame.Buckets[8] = 2000;
							frame.Buckets[14] = 2500;
							frame.Buckets[17] = 50000;
						}
						
						if ((mask & 4) != 0)
						{
							frame.Buckets[7] = 2000;
							frame.Buckets[6] = 2000;
							frame.Buckets[9] = 2000;
							frame.Buckets[15] = 2500;
							frame.Buckets[18] = 50000;
						}
						
						frame.Pair[0] = 31;
						frame.Pair[1] = 63;
					}
					
					if (quality > 2)
					{
						frame.Stride = 0;
						a.StepSizes[10] = 2;
						a.StepSizes[11] = 2;
						a.StepSizes[19] = 2;
						if ((mask & 2) != 0)
						{
							a.StepSizes[8] = 2;
							a.StepSizes[14] = 4;
						}
						
						if ((mask & 4) != 0)
						{
							a.StepSizes[9] = 2;
							a.StepSizes[15] = 4;
						}
						
						frame.Buckets[16] = IntegerBounds.IntMax;
						frame.Buckets[17] = IntegerBounds.IntMax;
						frame.Buckets[18] = IntegerBounds.IntMax;
						frame.Pair[0] = 63;
						frame.Pair[1] = 127;
					}
					
					if (quality > 3)
					{
						frame.Depth = 0;
						frame.Pair[0] = IntegerBounds.IntMax;
						frame.Pair[1] = IntegerBounds.IntMax;
						frame.Stride = 1;
					}
					
					// Quality 5 switches the header to Joint, so InitChromaState is skipped after
					// the switch. InitLumaState runs only if Joint is the enum's default value.
					// The step sizes at 10, 11 and 19 are 4 here, not 2.
					if (quality > 4)
					{
						frame.Stride = 0;
						frame.Header = ChannelModes.Joint;
						a.StepSizes[10] = 4;
						a.StepSizes[11] = 4;
						a.StepSizes[19] = 4;
						if ((mask & 2) != 0)
						{
							a.StepSizes[8] = 2;
							a.StepSizes[14] = 4;
						}
						
						if ((mask & 4) != 0)
						{
							a.StepSizes[9] = 2;
							a.StepSizes[15] = 4;
						}
						
						frame.Buckets[12] = 2000;
						frame.Buckets[19] = 5000;
						if ((mask & 2) != 0)
						{
							frame.Buckets[5] = 2000;
							frame.Buckets[4] = 2000;
							frame.Buckets[8] = 2000;
							frame.Buckets[14] = 4000;
						}
						
						if ((mask & 4) != 0)
						{
							frame.Buckets[7] = 2000;
							frame.Buckets[6] = 2000;
							frame.Buckets[9] = 2000;
							frame.Buckets[15] = 4000;
						}
					}
					
					// Nothing later in this branch lowers bucket 19 again.
					if (quality > 5)
					{
						frame.Buckets[19] = IntegerBounds.IntMax;
					}
					
					// From quality 7, thresholds come from the histogram. The bins below the
					// bandwidth limit are summed first. The scan then climbs until the running sum
					// reaches (quality - 6) tenths of info.Total minus that low sum: quality 7
					// stops at 10 percent, quality 9 at 30 percent.
					if (quality > 6)
					{
						uint sum = 0;
						var total = (uint)info.Total;
						var limit = 2000;
						frame.Columns = 0;
						if (a.Source.Bandwidth <= 2000)
						{
							limit = a.Source.Bandwidth;
						}
						
						// Bins are 128 wide. A bandwidth above 2000 gives 2000 >> 7 = 15, and a
						// bandwidth of 1000 gives 7, so bins 0 to 6 form the low sum.
						limit >>= 7;
						uint bucket = 0;
						while (bucket < limit)
						{
							sum += (uint)a.Histogram[bucket];
							bucket++;
						}
						
						var lowSum = (int)sum;
						sum = 0;
						while (bucket < 1024)
						{
							sum += (uint)a.Histogram[bucket];
							// The right side is computed as long because of the cast, so the
							// product of the level and the remainder cannot wrap at 32 bits.
							if (10u * sum >= (uint)(quality - 6) * ((long)total - lowSum))
							{
								break;
							}
							
							bucket++;
						}
						
						// The bin before the stopping one sets the cutoff. Stopping at bin 40
						// gives 39 << 7 = 4992, and stopping at 16 gives 1920, which the clamp
						// raises to 2000. Stopping at bin 0 wraps the unsigned counter, the int
						// cast yields -1, and the clamp again gives 2000.
						bucket--;
						var cutoff = (int)bucket << 7;
						if (cutoff < 2000)
						{
							cutoff = 2000;
						}
						
						// With a cutoff of 4992, the first group gets 4992 in bucket 13 and 2496
						// in buckets 2 and 3. The others get 9984 in bucket 14 or 15 and 4992 in 5
						// and 8 or 7 and 9. Buckets 0, 4 and 6 keep their earlier values.
						if ((mask & 1) != 0)
						{
							frame.Buckets[13] = cutoff;
							frame.Buckets[2] = cutoff >> 1;
							frame.Buckets[3] = cutoff >> 1;
						}
						
						if ((mask & 2) != 0)
						{
							frame.Buckets[14] = cutoff << 1;
							frame.Buckets[5] = cutoff;
							frame.Buckets[8] = cutoff;
						}
						
						if ((mask & 4) != 0)
						{
							frame.Buckets[15] = cutoff << 1;
							frame.Buckets[7] = cutoff;
							frame.Buckets[9] = cutoff;
						}
						
						frame.Buckets[12] = IntegerBounds.IntMax;
						frame.Buckets[10] = IntegerBounds.IntMax;
						frame.Buckets[11] = IntegerBounds.IntMax;
					}
					
					// With Columns already 0, clearing Step moves the search routine from
					// FindBestMode to SearchBestCost.
					if (quality > 8)
					{
						frame.Step = 0;
					}
					
					// Shift is quality - 8, capped at 4. Quality 10 gives 2, so indices 4 to 7 and
					// 13 get 2, indices 8 and 9 get 4, and 14 and 15 get 8. Quality 12 and above
					// give 8, 16 and 32. Index 13 is set whatever the mask says.
					if (quality > 9)
					{
						var shift = quality - 8;
						if (shift > 4)
						{
							shift = 4;
						}
						
						if ((mask & 2) != 0)
						{
							a.StepSizes[4] = 1u << (shift - 1);
							a.StepSizes[5] = 1u << (shift - 1);
							a.StepSizes[8] = 1u << shift;
							a.StepSizes[14] = 1u << (shift + 1);
						}
						
						if ((mask & 4) != 0)
						{
							a.StepSizes[6] = 1u << (shift - 1);
							a.StepSizes[7] = 1u << (shift - 1);
							a.StepSizes[9] = 1u << shift;
							a.StepSizes[15] = 1u << (shift + 1);
						}
						
						a.StepSizes[13] = 1u << (shift - 1);
					}
					
					// Quality 14 and above marks the stream Long, and lower qualities here reset
					// it to Short. Other profiles leave info.Type untouched.
					info.Type = StreamType.Short;
					if (quality >= 14)
					{
						info.Type = StreamType.Long;
					}
					
					if (quality >= 15)
					{
						frame.Pitch = 0;
					}
					
					// This runs only in profile 2, after any histogram scan above, with 0 and the
					// full length as the range.
					GarriTor.MP4Toolkit.HandlerReferenceBox.ClearRange<Array>(a.Histogram, 0, a.Histogram.Length, 1023, 914);
					break;
				}
			}
			
			// Profiles 0, 1 and 3 always keep Separate, so they always call InitChromaState with
			// the current entry's Setting.
			if (frame.Header == ChannelModes.Separate)
			{
				InitChromaState(a.Context, info.Entries[info.Current].Setting);
			}
			else if (frame.Header == default(ChannelModes))
			{
				InitLumaState(a.Context, info.Entries[info.Current].Setting);
			}
			
			// Height stays 1 for profile 0, for any profile at quality 0, and for unknown
			// profiles, and only those cases take the alternate primary and secondary tables.
			if (frame.Height != 0)
			{
				a.Context.PrimaryTable = a.Tables.Main.AltPrimary;
				a.Context.SecondaryTable = a.Tables.Main.AltSecondary;
			}
			else
			{
				a.Context.PrimaryTable = a.Tables.Main.Primary;
				a.Context.SecondaryTable = a.Tables.Main.Secondary;
			}
			
			a.Context.TertiaryTable = a.Tables.Main.Tertiary;
			// Width is cleared at exactly the same points as Height, so the alternate extra table
			// goes with the alternate main tables.
			if (frame.Width != 0)
			{
				a.Context.ExtraTable = a.Tables.Extra.Alternate;
			}
			else
			{
				a.Context.ExtraTable = a.Tables.Extra.Default;
			}
			
			a.Context.Layout.ChannelCount = info.Channels;
			// Columns is 0 only in profile 2 from quality 7, so every other case uses
			// SearchBlocks. Profile 2 takes FindBestMode at quality 7 and 8, SearchBestCost from 9
			// to 14, and AdjustBlockStride from 15 up.
			if (frame.Columns == 1)
			{
				a.Search = new global::BitReader(SearchBlocks);
			}
			else if (frame.Step != 0)
			{
				a.Search = new global::BitReader(FindBestMode);
			}
			else if (frame.Pitch != 0)
			{
				a.Search = new global::BitReader(SearchBestCost);
			}
			else
			{
				a.Search = new global::BitReader(AdjustBlockStride);
			}
			
			// Ready stays 1 for profile 0, profiles 1 and 3 at quality 0, and unknown profiles.
			// These put the table offset one past ExtraOffset, e.g. 4 for an ExtraOffset of 3.
			if (frame.Ready == 1)
			{
				a.Context.TableOffset = 1 + a.ExtraOffset;
			}
			else
			{
				a.Context.TableOffset = 0;
			}
			
			// A block with an extension replaces whichever routine was chosen above, so this test
			// must stay after that selection.
			if (info.HasExtension != 0)
			{
				a.Search = new global::BitReader(AdjustBlockStride);
			}
		}
	}
}
