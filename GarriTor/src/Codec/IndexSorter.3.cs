/*
 * Classifies blocks of multichannel spectral data into partition classes and encodes vectors
 * against a codebook, subtracting each chosen entry from the input so that a residual remains.
 * CollectIndices scans groups of samples and records, per block, the first class whose thresholds
 * cover it; FindIndices calls it only when some channel flag is positive. SearchBestCode maps a
 * vector to an entry through a threshold tree or, without one, through Reconstruct's scalar
 * quantisation. Both fall back to an exhaustive nearest-entry search when the entry has no size.
 * AccumulateCost sums CostContext.ႰႰ over consecutive vectors.
 */
namespace Codec
{
	using System;

	internal sealed partial class IndexSorter
	{
		private int[][] CollectIndices(SampleTable a, float[][] b, int c, int d)
		{
			var tables = (BlockTables)a.Header;
			int grouping = tables.Start;
			int partitions = tables.Stop;
			int span = tables.Count - tables.Mode;
			// Example: Count 256, Mode 0 and Start 32 give a span of 256 and 8 blocks.
			int blocks = span / grouping;
			var list = (int[][])JaggedArrayFactory.CreateIntJagged(1, span * d / grouping);
			int position = tables.Mode / d;

			for (int block = 0; block < blocks; block++)
			{
				float min = 0.0f, max = 0.0f;

				// Because i steps by d, each block advances position by grouping/d.
				for (int i = 0; i < grouping; i += d)
				{
					if (GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(b[0][position + c], 158, 224) > min)
						min = GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(b[0][position + c], 382, 256);

					for (int j = 1; j < d; j++)
					{
						if (GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(b[j][position + c], 869, 795) > max)
							max = GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(b[j][position + c], 753, 655);
					}

					position++;
				}

				int k = 0;
				// The first class whose Scales and Samples limits both cover the block wins; if
				// none does, k ends at partitions - 1, the last class.
				for (; k < partitions - 1; k++)
				{
					if (min <= tables.Scales[k] && max <= tables.Samples[k])
						break;
				}

				list[0][block] = k;
			}

			// Timescale rises once per classified call.
			a.Timescale++;
			return list;
		}

		private int[][] FindIndices(SampleTable a, float[][] b, int c, int[] d, int f)
		{
			int used = 0;

			for (int channel = 0; channel < f; channel++)
			{
				if (d[channel] > 0)
					used++;
			}

			// With no positive flag, the caller gets a single zero and Timescale is left
			// unchanged.
			if (used > 0)
				return this.CollectIndices(a, b, c, f);

			var codeList = new int[1][];
			codeList[0] = new int[1];
			return codeList;
		}

		private int SearchBestCode(SpectrumDecoder a, float[] b, int c)
		{
			int multiplier = a.BitCount, code = 0;
			var tree = a.Header.Filter as SampleBlock;

			if (tree == null)
				return this.Reconstruct(a, b, c);

			// The vector is read from its last element to its first, so element 0 becomes the
			// least significant digit: with Count 3 and two elements, code = pos(b[c+1]) * 3 +
			// pos(b[c]).
			for (int k = 0, o = multiplier; k < multiplier; k++)
			{
				float r = b[c + (--o)];
				// The search starts at the middle threshold and walks down or up linearly until r
				// is bracketed, keeping m within 0..Channels-1.
				int m = tree.Channels >> 1;

				if (r < tree.Samples[m])
				{
					for (; m > 0; m--)
					{
						if (r >= tree.Samples[m - 1])
							break;
					}
				}
				else
				{
					for (m++; m < tree.Channels - 1; m++)
					{
						if (r < tree.Samples[m])
							break;
					}
				}

				code = code * tree.Count + tree.Positions[m];
			}

			// find the nearest code
			if (a.Header.Sizes[code] <= 0)
			{
				// Entries with a non-positive size are skipped, but offset still advances, because
				// Spectrum stores every entry back to back; on ties the earlier entry is kept.
				var book = a.Header;
				float min = 0.0f;
				int offset = 0;
				code = -1;

				for (int entry = 0; entry < a.Mode; entry++)
				{
					if (book.Sizes[entry] > 0)
					{
						float distance = 0.0f;

						for (int i = 0; i < multiplier; i++)
						{
							float r = a.Spectrum[offset + i] - b[c + i];
							distance += r * r;
						}

						if (code == -1 || distance < min)
						{
							min = distance;
							code = entry;
						}
					}

					offset += multiplier;
				}
			}

			// The chosen entry is subtracted in place, leaving the residual in b.
			int dy = code * multiplier;

			for (int m = 0; m < multiplier; m++)
				b[c++] -= a.Spectrum[dy++];

			return code;
		}

		private int Reconstruct(SpectrumDecoder a, float[] b, int c)
		{
			int multiplier = a.BitCount;
			int blocksize = a.LeftOffset;
			int stepsize = a.RightOffset;
			int maxvq = a.Step;
			int T = maxvq >> 1;
			int res = 0;
			var cbl = new int[8];

			if (stepsize != 1)
			{
				for (int k = 0, o = multiplier; k < multiplier; k++)
				{
					// Adding half a step before the truncating division rounds to the nearest
					// step.
					var value = (int)((b[c + (--o)] - blocksize + (stepsize >> 1)) / stepsize);
					// Values are interleaved around the midpoint: T→0, T-1→1, T+1→2, T-2→3, and
					// then clamped to 0..maxvq-1.
					var map = value < T ? ((T - value) << 1) - 1 : (value - T) << 1;
					res = res * maxvq + (map < 0 ? 0 : map >= maxvq ? maxvq - 1 : map);
					cbl[o] = value * stepsize + blocksize;
				}
			}
			else
			{
				for (int k = 0, o = multiplier; k < multiplier; k++)
				{
					var value = (int)(b[c + (--o)] - blocksize);
					var map = value < T ? ((T - value) << 1) - 1 : (value - T) << 1;
					res = res * maxvq + (map < 0 ? 0 : map >= maxvq ? maxvq - 1 : map);
					cbl[o] = value * stepsize + blocksize;
				}
			}

			// find the nearest code
			if (a.Header.Sizes[res] <= 0)
			{
				var book = a.Header;
				var code = -1;
				var adq = new int[8];
				int top = a.LeftOffset + a.RightOffset * (a.Step - 1);

				for (var l = 0; l < a.Mode; l++)
				{
					if (book.Sizes[l] > 0)
					{
						int score = 0;

						for (var g = 0; g < multiplier; g++)
						{
							int vectorCode = (int)(adq[g] - b[c + g]);
							score += vectorCode * vectorCode;
						}

						// In this loop, code holds the best score so far and res holds its entry.
						if (code == -1 || score < code)
						{
							Array.Copy(adq, cbl, cbl.Length);
							code = score;
							res = l;
						}
					}

					int i = 0;
					while (adq[i] >= top)
						adq[i++] = 0;

					if (adq[i] >= 0)
						adq[i] += a.RightOffset;

					adq[i] = -adq[i];
				}
			}

			// The vector is subtracted only when an entry index was found.
			if (res > -1)
			{
				for (var k = 0; k < multiplier; k++)
					b[c++] -= cbl[k];
			}

			return res;
		}

		private int AccumulateCost(CostContext a, float[] b, int c, int d, SpectrumDecoder f, int[] i)
		{
			var s = 0;
			int multiplier = f.BitCount;
			// A remainder shorter than one vector is ignored: d 10 with BitCount 4 encodes two
			// vectors.
			int blocks = d / multiplier;

			for (int channel = 0; channel < blocks; channel++)
			{
				int code = this.SearchBestCode(f, b, c + channel * multiplier);
				s += a.ႰႰ(f, code);
			}

			return s;
		}
	}
}
