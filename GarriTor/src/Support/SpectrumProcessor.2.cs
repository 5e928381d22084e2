/*
 * Orders spectral coefficient indices by magnitude and uses that order to shape band values.
 * ProcessBlock picks a sort by block size. BuildChannelMap and ReconstructRange run it over
 * fixed-width partitions, and ComputeBandEnergies walks each partition in the resulting order. The
 * remaining helpers scale or quantize spectra or derive value pairs from two inputs.
 */
using System;

using GarriTor.MP4Toolkit;

namespace Support
{
	sealed partial class SpectrumProcessor
	{
		internal static void InterleaveBlocks(int[] order, int offset, float[] values, int start)
		{
			var merged = new int[32];
			// Sorts four eight-entry runs at start, start+8, start+16 and start+24, with offset
			// not yet shifted; the merges below treat each run as already ordered.
			for (int block = 0; block < 32; block += 8)
				BuildSortedOrder(order, offset, values, start + block);
			offset += start;
			int left = 0;
			int right = 8;
			int pick;
			for (int k = 0; k < 16; k++)
			{
				// Descending merge: the left entry wins ties, so equal magnitudes keep their
				// earlier position.
				if (right < 16 && (left >= 8 || !(FileTypeBox.AbsoluteValue(values[order[offset + left]], '\u0367', 886) >= FileTypeBox.AbsoluteValue(values[order[offset + right]], 'Ğ', 271))))
					pick = right++;
				else
					pick = left++;
				merged[k] = order[offset + pick];
			}
			left = 16;
			right = 24;
			for (int k = 16; k < 32; k++)
			{
				if (right < 32 && (left >= 24 || !(FileTypeBox.AbsoluteValue(values[order[offset + left]], '\u0080', 145) >= FileTypeBox.AbsoluteValue(values[order[offset + right]], 'ʊ', 667))))
					pick = right++;
				else
					pick = left++;
				merged[k] = order[offset + pick];
			}
			left = 0;
			right = 16;
			// Merges the two sixteen-entry halves in merged back into order, giving 32 entries in
			// descending order.
			for (int k = 0; k < 32; k++)
			{
				if (right < 32 && (left >= 16 || !(FileTypeBox.AbsoluteValue(values[merged[left]], 'ξ', 943) >= FileTypeBox.AbsoluteValue(values[merged[right]], 'ų', 354))))
					pick = right++;
				else
					pick = left++;
				order[offset + k] = merged[pick];
			}
		}
		internal static void ShellSortPairs(int[] order, int offset, float[] values, int start, int count)
		{
			offset += start;
			for (int p = 0; p < count; p++)
				order[offset + p] = p + start;
			int gap = 1;
			while (gap <= count)
				gap = gap * 3 + 1;
			// Gap becomes the largest of 1, 4, 13, 40... that is at most count, then drops one
			// step if it is at least 4. For count 20: 40/3 gives 13, then 13/3 gives 4, so the
			// passes use gaps 4 and 1.
			gap /= 3;
			if (gap >= 4)
				gap /= 3;
			for (; gap > 0; gap /= 3)
			{
				for (int l = gap; l < count; l++)
				{
					for (int n = l - gap; n >= 0; n -= gap)
					{
						int first = order[offset + n];
						int second = order[offset + n + gap];
						// Insertion step stops once the earlier entry is at least as large, which
						// keeps the order descending.
						if (FileTypeBox.AbsoluteValue(values[first], '\u035C', 845) >= FileTypeBox.AbsoluteValue(values[second], 'ώ', 991))
							break;
						order[offset + n] = second;
						order[offset + n + gap] = first;
					}
				}
			}
		}
		internal static void ProcessBlock(int[] order, int offset, float[] values, int start, int count)
		{
			switch (count)
			{
				case 8:
					{
						BuildSortedOrder(order, offset, values, start);
						break;
					}
				case 32:
					{
						InterleaveBlocks(order, offset, values, start);
						break;
					}
				default:
					{
						ShellSortPairs(order, offset, values, start, count);
						break;
					}
			}
		}
		private int[][] BuildChannelMap(ChannelInfo info, ProbabilityTables tables, float[][] magnitudes)
		{
			// A zero or negative Height yields null, so callers must handle a missing map.
			if (info.Bank.Height > 0)
			{
				int length = info.Length;
				int[][] map = ArrayFactory.CreateIntGrid(tables.Shift, length);
				int partition = info.Bank.Stride;
				for (int ch = 0; ch < tables.Shift; ch++)
				{
					for (int pos = 0; pos < length; pos += partition)
						ProcessBlock(map[ch], 0, magnitudes[ch], pos, Math.Min(partition, length - pos));
				}
				return map;
			}
			return null;
		}
		private void ReconstructRange(ChannelInfo info, float[] magnitudes, int[] sortedIndex)
		{
			int end = info.Length;
			var bank = info.Bank;
			int partition = bank.Stride;
			int start = bank.Depth;
			for (int pos = start; pos < end; pos += partition)
			{
				if (pos + partition > end)
					partition = end - pos;
				// The offset of -start makes sortedIndex[0] match position start.
				// ComputeBandEnergies reads it back using k + i - start.
				ProcessBlock(sortedIndex, -start, magnitudes, pos, partition);
			}
		}
		private void ScaleBands(ReverbSettings settings, ChannelInfo info, ProbabilityTables tables, float[][] spectra)
		{
			int end = info.Length;
			int strength = (int)(0.3 * info.Rate);
			int begin = settings.Tables[info.Bank.Channels][7];
			for (int ch = 0; ch < tables.Shift; ch++)
			{
				for (int i = begin; i < end; i++)
				{
					// Gain falls linearly from 1 at begin. With strength 3 it reaches -0.5 halfway
					// to end. When end equals begin, the loop does not run, so there is no
					// division by zero.
					spectra[ch][i] *= (float)(1d - strength * ((float)(i - begin) / (float)(end - begin)));
				}
			}
		}
		private void QuantizeBands(ChannelInfo info, float[] values, int[] quantized, float[] output, int limit)
		{
			int n = info.Length;
			if (limit > n)
				limit = n;
			int i;
			for (i = 0; i < limit; i++)
				output[i] = values[i] * MathHelper.GainTable[quantized[i]];
			for (; i < n; i++)
				output[i] = 0f;
		}
		private void ComputeBandEnergies(ChannelInfo info, float[] data, int outOffset, int[] sortedIndex)
		{
			int i = 0;
			int n = info.Length;
			var bank = info.Bank;
			int partition = bank.Stride;
			int start = bank.Depth;
			if (start > n)
				start = n;
			if (bank.Width > 0)
			{
				// The first n entries of data are input, and results go to data starting at
				// outOffset.
				for (; i < start; i++)
					data[outOffset + i] = (float)FrameDecoder.ScaleValue(data[i], 1014, 'Ϊ');
				for (; i + partition <= n; i += partition)
				{
					float energy = 0f;
					for (int j = i; j < i + partition; j++)
						energy += data[j] * data[j];
					int k;
					for (k = 0; k < partition; k++)
					{
						int index = sortedIndex[k + i - start];
						// Entries go in sorted order. Large ones are scaled and their energy is
						// removed. Smaller ones are normalized at a fixed cost of 1, until the
						// remaining energy drops below Ceiling. Every entry after that point is
						// zeroed.
						if (data[index] * data[index] >= 0.25f)
						{
							data[outOffset + index] = (float)FrameDecoder.ScaleValue(data[index], 181, 'é');
							energy -= data[index] * data[index];
						}
						else
						{
							if (energy < bank.Ceiling)
								break;
							data[outOffset + index] = MathHelper.Normalize(data[index]);
							energy--;
						}
					}
					for (; k < partition; k++)
					{
						int index = sortedIndex[k + i - start];
						data[outOffset + index] = 0f;
					}
				}
			}
			// Handles a tail shorter than one partition, or every entry when Width is not
			// positive.
			for (; i < n; i++)
				data[outOffset + i] = (float)FrameDecoder.ScaleValue(data[i], 323, 'ğ');
		}
		internal static float[] ComputeAngles(float a, float b, float qa, float qb)
		{
			// test is 1, 0 or -1 from comparing the quantized magnitudes; on a tie the raw values
			// decide between 1 and -1.
			int test = FileTypeBox.AbsoluteValue(qa, 'ê', 251) > FileTypeBox.AbsoluteValue(qb, '\u0313', 850) ? 1 : 0;
			test -= FileTypeBox.AbsoluteValue(qa, 'Ύ', 927) < FileTypeBox.AbsoluteValue(qb, '\u000E', 31) ? 1 : 0;
			if (test == 0)
				test = ((FileTypeBox.AbsoluteValue(a, '¸', 169) > FileTypeBox.AbsoluteValue(b, 'ɧ', 630) ? 1 : 0) << 1) - 1;
			if (test == 1)
			{
				// For example, qa 3 and qb 1 with test 1 give qb 2, and qa is kept.
				qb = qa > 0f ? qa - qb : qb - qa;
			}
			else
			{
				float temp = qb;
				qb = qb > 0f ? qa - qb : qb - qa;
				qa = temp;
			}
			if (qb > FileTypeBox.AbsoluteValue(qa, 'Έ', 921) * 1.9999f)
			{
				qb = -FileTypeBox.AbsoluteValue(qa, 'ǲ', 483) * 2f;
				qa = -qa;
			}
			return new float[] { qa, qb };
		}
		internal static float[] BuildGainPair(float value, int first, int second, float gain, float rest)
		{
			// The mask makes the GainTable index first when first is greater than second, and
			// second otherwise.
			int mask = first > second ? 0 : -1;
			int bits = 31 - BandTable.LeadingZeroCount(first - second, 'ɖ', 'ɷ');
			float scale = BandScaleWeights[bits < 0 ? 0 : bits] + 1f;
			scale *= MathHelper.GainTable[second & mask | first & ~mask];
			gain = value * scale;
			// The incoming gain and rest are ignored. The results are returned only through the
			// array, and rest is always 0.
			rest = 0f;
			return new float[] { gain, rest };
		}
	}
}
