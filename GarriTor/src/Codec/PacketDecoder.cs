/*
 * Produces index arrays that list float positions in order of descending absolute value. Runs of 8
 * and 32 use fixed merge steps, and other lengths use a shell sort. Every sorter writes absolute
 * positions, with offset already added, into slots starting at start plus offset, so callers
 * choose where results land through start. BuildPermutations sorts each channel in Sustain-wide
 * partitions from zero. ReorderBlock sorts one array from Decay onward, shifted so that slot zero
 * matches Decay.
 */
namespace Codec
{
    using System;

    internal sealed partial class PacketDecoder
    {
        /// <summary>
        /// Orders the four values at offset+start onward and writes their positions, relative to
        /// offset, into order. Each pair is ordered first and then the two pairs are merged; on
        /// equal magnitudes the earlier element and the earlier pair come first.
        /// </summary>
        private static void SortFour(int start, float[] values, int offset, int[] order)
        {
            int firstHigh = start;
            int firstLow = start + 1;
            if (Math.Abs(values[offset + start]) < Math.Abs(values[offset + start + 1]))
            {
                firstHigh = start + 1;
                firstLow = start;
            }

            int secondHigh = start + 2;
            int secondLow = start + 3;
            if (Math.Abs(values[offset + start + 2]) < Math.Abs(values[offset + start + 3]))
            {
                secondHigh = start + 3;
                secondLow = start + 2;
            }

            int[] first = { firstHigh, firstLow };
            int[] second = { secondHigh, secondLow };
            int left = 0;
            int right = 0;
            for (int k = 0; k < 4; k++)
            {
                // The left < 2 guard keeps first[left] in range once the first pair is used up.
                if (right >= 2 || (left < 2 && Math.Abs(values[offset + first[left]]) >= Math.Abs(values[offset + second[right]])))
                {
                    order[start + k] = first[left++];
                }
                else
                {
                    order[start + k] = second[right++];
                }
            }
        }

        /// <summary>
        /// Merges the two sorted halves of order into indices. The right half is taken only when
        /// strictly larger, so on ties the lower half comes first.
        /// </summary>
        internal static void SortEight(int[] indices, int start, float[] values, int offset)
        {
            int[] order = new int[8];
            SortFour(0, values, offset, order);
            SortFour(4, values, offset, order);
            int left = 0;
            int right = 4;
            for (int k = 0; k < 8; k++)
            {
                int pick;
                if (right < 8 && (left >= 4 || Math.Abs(values[offset + order[left]]) < Math.Abs(values[offset + order[right]])))
                {
                    pick = right++;
                }
                else
                {
                    pick = left++;
                }
                // order holds positions relative to offset, so offset is added back; for example,
                // offset 16 and order[pick] 3 store 19.
                indices[start + offset + k] = order[pick] + offset;
            }
        }

        /// <summary>
        /// Runs SortEight on four runs of eight in place, then merges runs 0-7 with 8-15 and 16-23
        /// with 24-31 into merged, then merges the two halves back.
        /// </summary>
        internal static void SortThirtyTwo(int[] indices, int start, float[] values, int offset)
        {
            int[] merged = new int[32];
            for (int k = 0; k < 32; k += 8)
            {
                SortEight(indices, start, values, offset + k);
            }

            // The stored entries are already absolute positions, so values is indexed with them
            // directly.
            start += offset;
            int left = 0;
            int right = 8;
            for (int k = 0; k < 16; k++)
            {
                int pick;
                if (right < 16 && (left >= 8 || Math.Abs(values[indices[start + left]]) < Math.Abs(values[indices[start + right]])))
                {
                    pick = right++;
                }
                else
                {
                    pick = left++;
                }
                merged[k] = indices[start + pick];
            }

            left = 16;
            right = 24;
            for (int k = 16; k < 32; k++)
            {
                int pick;
                if (right < 32 && (left >= 24 || Math.Abs(values[indices[start + left]]) < Math.Abs(values[indices[start + right]])))
                {
                    pick = right++;
                }
                else
                {
                    pick = left++;
                }
                merged[k] = indices[start + pick];
            }

            left = 0;
            right = 16;
            for (int k = 0; k < 32; k++)
            {
                int pick;
                if (right < 32 && (left >= 16 || Math.Abs(values[merged[left]]) < Math.Abs(values[merged[right]])))
                {
                    pick = right++;
                }
                else
                {
                    pick = left++;
                }
                indices[start + k] = merged[pick];
            }
        }

        /// <summary>
        /// Fills the slots with offset to offset+count-1, then sorts them by descending magnitude;
        /// a count of 0 changes nothing.
        /// </summary>
        internal static void ShellSortIndices(int[] indices, int start, float[] values, int offset, int count)
        {
            start += offset;
            for (int k = 0; k < count; k++)
            {
                indices[start + k] = k + offset;
            }

            // The gap grows by 3h+1 past count and is then divided by 3, and divided again if it
            // is still 4 or more. For count 20 it grows 1, 4, 13, 40, then drops to 13 and 4, so
            // the passes use gaps 4 and 1.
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
                        int current = indices[start + inner];
                        int next = indices[start + inner + gap];
                        // Stops as soon as a pair is in order, so equal magnitudes are never
                        // swapped.
                        if (Math.Abs(values[current]) >= Math.Abs(values[next]))
                        {
                            break;
                        }
                        indices[start + inner] = next;
                        indices[start + inner + gap] = current;
                    }
                }
            }
        }

        /// <summary>
        /// The 8 and 32 sorters rely on their fixed sizes, so count only selects which sorter runs.
        /// </summary>
        internal static void SortBlock(int[] indices, int start, float[] values, int offset, int count)
        {
            if (count == 8)
            {
                SortEight(indices, start, values, offset);
                return;
            }
            if (count == 32)
            {
                SortThirtyTwo(indices, start, values, offset);
                return;
            }
            ShellSortIndices(indices, start, values, offset, count);
        }

        private int[][] BuildPermutations(BlockContext context, LookupTables tables, float[][] magnitudes)
        {
            // When Hold is zero or negative, no matrix is built.
            if (context.Config.Hold <= 0)
            {
                return null;
            }

            int size = context.SampleCount;
            int[][] result = ArrayFactory.CreateIntMatrix(tables.Mode, size);
            int partition = context.Config.Sustain;
            for (int channel = 0; channel < tables.Mode; channel++)
            {
                for (int position = 0; position < size; position += partition)
                {
                    // With start 0, each entry stays inside its own partition. Math.Min shortens
                    // the last run, so size 40 with Sustain 32 gives runs of 32 and 8.
                    SortBlock(result[channel], 0, magnitudes[channel], position, Math.Min(partition, size - position));
                }
            }
            return result;
        }

        private void ReorderBlock(BlockContext context, float[] values, int[] indices)
        {
            int size = context.SampleCount;
            FilterConfig config = context.Config;
            int length = config.Sustain;
            int first = config.Decay;
            int position = first;
            while (position < size)
            {
                if (position + length > size)
                {
                    length = size - position;
                }
                // Passing -first writes at position minus Decay. For SampleCount 90, Decay 4 and
                // Sustain 32, the runs start at 4, 36 and 68 with lengths 32, 32 and 22, and they
                // fill slots 0 to 85.
                SortBlock(indices, -first, values, position, length);
                position += length;
            }
        }
    }
}
