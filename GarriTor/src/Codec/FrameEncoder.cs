/*
 * Orders spectral bins by a key from NodeQueue.Magnitude and uses that order to round, limit and
 * scale spectra. DispatchDecode chooses the sort by chunk length, and BuildCodebookTable and
 * ProcessWindow run it over each partition of a granule. ApplyPowerLimit reads sortedIndex as
 * ProcessWindow lays it out, relative to band.Start, so that index must be built first. The
 * remaining helpers taper, scale and pair values arithmetically.
 */
using System;

namespace Codec
{
    internal sealed partial class FrameEncoder
    {
        /// <summary>
        /// Sorts 32 entries by first ordering four runs of 8 with SortBlock8, then merging runs 0-7
        /// with 8-15 and 16-23 with 24-31 into a scratch array, then merging the two 16-entry
        /// halves back into indices.
        /// </summary>
        internal static void DecodeBlockPairs(int[] indices, int offset, float[] values, int start)
        {
            int[] merged = new int[32];
            for (int block = 0; block < 32; block += 8)
            {
                SortBlock8(indices, offset, values, start + block);
            }

            // The merges read indices at offset plus start; the SortBlock8 calls above pass offset
            // and start separately.
            offset += start;

            int left = 0;
            int right = 8;
            for (int k = 0; k < 16; k++)
            {
                int pick;
                // Takes from the right run only when the left run is used up or its key is
                // strictly smaller, so larger keys come first and ties keep the left entry, making
                // the merge stable.
                if (right < 16 && (left >= 8 || !(NodeQueue.Magnitude(values[indices[offset + left]], '³', 'ç') >= NodeQueue.Magnitude(values[indices[offset + right]], 'Ƶ', 'ǡ'))))
                {
                    pick = right++;
                }
                else
                {
                    pick = left++;
                }
                merged[k] = indices[offset + pick];
            }

            left = 16;
            right = 24;
            for (int k = 16; k < 32; k++)
            {
                int pick;
                if (right < 32 && (left >= 24 || !(NodeQueue.Magnitude(values[indices[offset + left]], '͖', '̂') >= NodeQueue.Magnitude(values[indices[offset + right]], 'ɘ', 'Ȍ'))))
                {
                    pick = right++;
                }
                else
                {
                    pick = left++;
                }
                merged[k] = indices[offset + pick];
            }

            left = 0;
            right = 16;
            // Final merge writes back over the caller's 32 slots, reading only from merged, so no
            // entry is overwritten before it is read.
            for (int k = 0; k < 32; k++)
            {
                int pick;
                if (right < 32 && (left >= 16 || !(NodeQueue.Magnitude(values[merged[left]], 'Ȼ', 'ɯ') >= NodeQueue.Magnitude(values[merged[right]], 'ʂ', '˖'))))
                {
                    pick = right++;
                }
                else
                {
                    pick = left++;
                }
                indices[offset + k] = merged[pick];
            }
        }

        /// <summary>
        /// Writes the absolute bin numbers start to start+count-1 into indices, then Shell-sorts
        /// them so larger keys come first.
        /// </summary>
        internal static void ShellSortSpectrum(int[] indices, int offset, float[] values, int start, int count)
        {
            offset += start;
            for (int k = 0; k < count; k++)
            {
                indices[offset + k] = k + start;
            }

            // Grows gaps through 1, 4, 13, 40 until past count, then steps back. For count 20 the
            // gap reaches 40, drops to 13, then to 4, so the passes use gaps 4 and 1. For count 0
            // or 1 no pass runs.
            int gap = 1;
            while (gap <= count)
            {
                gap = gap * 3 + 1;
            }
            gap /= 3;
            if (gap >= 4)
            {
                gap /= 3;
            }

            for (; gap > 0; gap /= 3)
            {
                for (int outer = gap; outer < count; outer++)
                {
                    for (int inner = outer - gap; inner >= 0; inner -= gap)
                    {
                        int first = indices[offset + inner];
                        int second = indices[offset + inner + gap];
                        // Stops shifting once the earlier entry's key is at least the later one's;
                        // equal keys are never swapped.
                        if (NodeQueue.Magnitude(values[first], 'ϊ', 'Ξ') >= NodeQueue.Magnitude(values[second], 'ŏ', 'ě'))
                        {
                            break;
                        }
                        indices[offset + inner] = second;
                        indices[offset + inner + gap] = first;
                    }
                }
            }
        }

        /// <summary>
        /// Only lengths 8 and 32 take the specialised paths; any other length, including a short
        /// trailing chunk, goes to the Shell sort.
        /// </summary>
        internal static void DispatchDecode(int[] indices, int offset, float[] values, int start, int count)
        {
            if (count == 8)
            {
                SortBlock8(indices, offset, values, start);
            }
            else if (count == 32)
            {
                DecodeBlockPairs(indices, offset, values, start);
            }
            else
            {
                ShellSortSpectrum(indices, offset, values, start, count);
            }
        }

        /// <summary>
        /// Returns null when sorting is disabled for the band. Otherwise each channel gets its own
        /// index array, with each chunk's sorted bin numbers stored at that chunk's own positions.
        /// For size 100 and partition 32, chunks 0, 32 and 64 use the 32-entry merge and the last 4
        /// bins use the Shell sort.
        /// </summary>
        private int[][] BuildCodebookTable(GranuleInfo granule, Step step, float[][] values)
        {
            if (granule.Band.SortEnabled <= 0)
            {
                return null;
            }

            int size = granule.Size;
            int[][] sorted = (int[][])ArrayFactory.CreateIntJagged(step.Channels, size);
            int partition = granule.Band.PartitionSize;
            for (int channel = 0; channel < step.Channels; channel++)
            {
                for (int pos = 0; pos < size; pos += partition)
                {
                    DispatchDecode(sorted[channel], 0, values[channel], pos, Math.Min(partition, size - pos));
                }
            }
            return sorted;
        }

        /// <summary>
        /// Sorts only bins from band.Start on. The offset of minus start stores the order for bin
        /// pos at sortedIndex[pos - start], the layout ApplyPowerLimit reads.
        /// </summary>
        private void ProcessWindow(GranuleInfo granule, float[] magnitudes, int[] sortedIndex)
        {
            int size = granule.Size;
            BandInfo band = granule.Band;
            int partition = band.PartitionSize;
            int start = band.Start;
            for (int pos = start; pos < size; pos += partition)
            {
                // Shrinks the last partition to what remains, so the sort never reads past size.
                if (pos + partition > size)
                {
                    partition = size - pos;
                }
                DispatchDecode(sortedIndex, -start, magnitudes, pos, partition);
            }
        }

        private void ComputeWindowWeights(EncoderSetup setup, GranuleInfo granule, Step step, float[][] spectra)
        {
            int size = granule.Size;
            // Truncating to int makes the taper step in whole units: NoiseLevel 3 gives 0 and
            // leaves the spectrum unchanged, while NoiseLevel 5 gives 1.
            int strength = (int)(0.3 * granule.NoiseLevel);
            int startBin = setup.BandLimits[granule.Band.Index][7];
            for (int channel = 0; channel < step.Channels; channel++)
            {
                for (int i = startBin; i < size; i++)
                {
                    // Linear ramp from 1 at startBin downward. With strength 1, startBin 60 and
                    // size 100, bin 80 is scaled by 1 - 20/40 = 0.5.
                    spectra[channel][i] *= (float)(1d - strength * ((float)(i - startBin) / (float)(size - startBin)));
                }
            }
        }

        /// <summary>
        /// Fills all size outputs. The first count bins, capped at size, are the input times the
        /// scale factor picked by quant, and the rest are zeroed.
        /// </summary>
        private void ScaleSpectrum(GranuleInfo granule, float[] input, int[] quant, float[] output, int count)
        {
            int size = granule.Size;
            if (count > size)
            {
                count = size;
            }

            int i = 0;
            for (; i < count; i++)
            {
                output[i] = input[i] * SpectrumMath.ScaleFactors[quant[i]];
            }
            for (; i < size; i++)
            {
                output[i] = 0f;
            }
        }

        /// <summary>
        /// Reads source bins from values[0..size) and writes results at values[offset + bin]. When
        /// NormalizeChannel is not positive, pos stays 0 and every bin is simply rounded by the
        /// final loop.
        /// </summary>
        private void ApplyPowerLimit(GranuleInfo granule, float[] values, int offset, int[] sortedIndex)
        {
            int pos = 0;
            int size = granule.Size;
            BandInfo band = granule.Band;
            int partition = band.PartitionSize;
            int start = band.Start;
            if (start > size)
            {
                start = size;
            }

            if (band.NormalizeChannel > 0)
            {
                for (; pos < start; pos++)
                {
                    values[offset + pos] = (float)SegmentReader.Round(values[pos], 489, 491);
                }

                // Only whole partitions get the energy treatment; a trailing partial partition is
                // left for the final rounding loop.
                for (; pos + partition <= size; pos += partition)
                {
                    float energy = 0f;
                    for (int k = pos; k < pos + partition; k++)
                    {
                        energy += values[k] * values[k];
                    }

                    int j = 0;
                    for (; j < partition; j++)
                    {
                        // Visits the partition's bins in the stored key order, using the layout
                        // built by ProcessWindow.
                        int index = sortedIndex[j + pos - start];
                        // Bins with a square of at least 0.25 are rounded and their energy
                        // removed. Smaller bins get a unit-norm value, costing one unit of energy,
                        // until the remaining energy falls below band.Threshold.
                        if (values[index] * values[index] >= 0.25f)
                        {
                            values[offset + index] = (float)SegmentReader.Round(values[index], 619, 617);
                            energy -= values[index] * values[index];
                        }
                        else
                        {
                            if (energy < band.Threshold)
                            {
                                break;
                            }
                            values[offset + index] = SpectrumMath.UnitNorm(values[index]);
                            energy--;
                        }
                    }

                    // Bins not reached before the energy ran out are zeroed.
                    for (; j < partition; j++)
                    {
                        int index = sortedIndex[j + pos - start];
                        values[offset + index] = 0f;
                    }
                }
            }

            for (; pos < size; pos++)
            {
                values[offset + pos] = (float)SegmentReader.Round(values[pos], 492, 494);
            }
        }

        /// <summary>
        /// Returns {magnitude, angle}. The sign compares the keys of magnitude and angle, and left
        /// and right are used only to break a tie, mapping a true comparison to 1 and a false one
        /// to -1.
        /// </summary>
        internal static float[] ComputeStereoPair(float left, float right, float magnitude, float angle)
        {
            int sign = NodeQueue.Magnitude(magnitude, '\u0018', 'L') > NodeQueue.Magnitude(angle, 'Ȟ', 'Ɋ') ? 1 : 0;
            sign -= NodeQueue.Magnitude(magnitude, 'ȼ', 'ɨ') < NodeQueue.Magnitude(angle, '̿', 'ͫ') ? 1 : 0;
            if (sign == 0)
            {
                sign = ((NodeQueue.Magnitude(left, 'θ', 'Ϭ') > NodeQueue.Magnitude(right, 'ț', 'ɏ') ? 1 : 0) << 1) - 1;
            }

            if (sign == 1)
            {
                // With sign 1, magnitude 3 and angle 1 give a new angle of 2.
                angle = magnitude > 0f ? magnitude - angle : angle - magnitude;
            }
            else
            {
                // In the other case the old angle becomes the returned magnitude.
                float previous = angle;
                angle = angle > 0f ? magnitude - angle : angle - magnitude;
                magnitude = previous;
            }

            // A difference above about twice magnitude's key is replaced by minus twice that key,
            // and magnitude's sign flips.
            if (angle > NodeQueue.Magnitude(magnitude, 'Ƒ', 'ǅ') * 1.9999f)
            {
                angle = -NodeQueue.Magnitude(magnitude, '΅', 'ϑ') * 2f;
                magnitude = -magnitude;
            }

            return new float[] { magnitude, angle };
        }

        /// <summary>
        /// The incoming scaled and remainder arguments are overwritten, so the results come only
        /// from the returned array: value times the factor, and 0.
        /// </summary>
        internal static float[] ComputeScaledValue(float value, int first, int second, float scaled, float remainder)
        {
            int shift = 31 - GarriTor.MP4Toolkit.MovieFragmentRandomAccessOffsetBox.LeadingZeros(first - second, 432, 404);
            // A negative shift is clamped to 0 before indexing PowTable. The factor is then scaled
            // by the entry for the larger of first and second.
            float factor = PowTable[shift < 0 ? 0 : shift] + 1f;
            factor *= SpectrumMath.ScaleFactors[first > second ? first : second];
            scaled = value * factor;
            remainder = 0f;
            return new float[] { scaled, remainder };
        }
    }
}
