/*
 * Works on fixed-size frames and spectral arrays. BlendInt16Frames mixes two 16-bit frames.
 * BuildMagnitudeMatrix sends each pair of spectra through MaxMagnitude below a per-mode limit and
 * through MinMagnitude above it. BuildSortedOrder ranks eight values by absolute size, using
 * SortIndexPairs on each half of four and then merging the two halves.
 */
using System;

namespace Support
{
    internal sealed partial class SpectrumProcessor
    {
        /// <summary>
        /// Returns null unless both frames are given; both must hold at least context.Phase
        /// entries. Bit 15 is a flag and the low 15 bits are a value. weight is a 16.16 fraction of
        /// the second frame.
        /// </summary>
        internal static int[] BlendInt16Frames(CodecContext context, int[] first, int[] second, int weight)
        {
            int index = 0;
            int length = context.Phase;
            int[] result = null;
            if (first != null)
            {
                if (second != null)
                {
                    result = new int[length];
                    while (index < length)
                    {
                        // The shift applies to the whole sum, so 32768 rounds half up. For
                        // example, with weight 32768, values 100 and 300 give (32768*100 +
                        // 32768*300 + 32768) >> 16 = 200.
                        result[index] = ((65536 - weight) * (first[index] & 32767) + weight * (second[index] & 32767) + 32768 >> 16);
                        bool firstFlagged = (first[index] & 32768) > 0;
                        bool secondFlagged = (second[index] & 32768) > 0;
                        // The flag survives only when both inputs carry it.
                        if (firstFlagged && secondFlagged)
                        {
                            result[index] |= 32768;
                        }
                        index++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The sign of the result follows the quadrant: positive when magnitude outweighs a
        /// negative angle. When the signs differ, the curve gets the difference of the squares, not
        /// their sum. A magnitude of zero takes the else branch.
        /// </summary>
        internal static float MaxMagnitude(float magnitude, float angle)
        {
            if (magnitude > 0)
            {
                if (angle > 0)
                {
                    return (float)NumericHelpers.EvaluateCurve(magnitude * magnitude + angle * angle, 'ƣ', 416);
                }
                else
                {
                    if (magnitude > -angle)
                    {
                        return (float)NumericHelpers.EvaluateCurve(magnitude * magnitude - angle * angle, '¨', 171);
                    }
                    return (float)(-NumericHelpers.EvaluateCurve(angle * angle - magnitude * magnitude, 'Υ', 934));
                }
            }
            else
            {
                if (angle < 0)
                {
                    return (float)(-NumericHelpers.EvaluateCurve(magnitude * magnitude + angle * angle, 'ɂ', 577));
                }
                else
                {
                    if (-magnitude > angle)
                    {
                        return (float)(-NumericHelpers.EvaluateCurve(magnitude * magnitude - angle * angle, 'Ŝ', 351));
                    }
                    // The only branch that uses Math.Sqrt directly. It is reached when magnitude
                    // <= 0, angle >= 0 and angle is at least -magnitude.
                    return (float)Math.Sqrt(angle * angle - magnitude * magnitude);
                }
            }
        }

        /// <summary>
        /// Mirrors MaxMagnitude's branching, but every branch feeds the curve the sum of the
        /// squares.
        /// </summary>
        internal static float MinMagnitude(float magnitude, float angle)
        {
            if (magnitude > 0)
            {
                if (angle > 0)
                {
                    return (float)NumericHelpers.EvaluateCurve(magnitude * magnitude + angle * angle, 'ϱ', 1010);
                }
                else
                {
                    if (magnitude > -angle)
                    {
                        return (float)NumericHelpers.EvaluateCurve(magnitude * magnitude + angle * angle, 'z', 121);
                    }
                    return (float)(-NumericHelpers.EvaluateCurve(angle * angle + magnitude * magnitude, 'ʔ', 663));
                }
            }
            else
            {
                if (angle < 0)
                {
                    return (float)(-NumericHelpers.EvaluateCurve(magnitude * magnitude + angle * angle, 'Ś', 345));
                }
                else
                {
                    if (-magnitude > angle)
                    {
                        return (float)(-NumericHelpers.EvaluateCurve(magnitude * magnitude + angle * angle, 'Ɋ', 585));
                    }
                    return (float)Math.Sqrt(angle * angle + magnitude * magnitude);
                }
            }
        }

        /// <summary>
        /// Builds one row per tables.Shift step. Each row takes its two source spectra from
        /// tables.Lookup and tables.History. limit must not exceed sampleCount, because the first
        /// loop indexes rows of that length.
        /// </summary>
        private float[][] BuildMagnitudeMatrix(ReverbSettings settings, ChannelInfo channel, ProbabilityTables tables, float[][] spectra)
        {
            int sampleCount = channel.SampleCount;
            float[][] result = (float[][])ArrayFactory.CreateFloatRows(tables.Shift, sampleCount);
            int limit = settings.Tables[channel.Mode.Index][7];
            for (int step = 0; step < tables.Shift; step++)
            {
                float[] magnitudes = spectra[tables.Lookup[step]];
                float[] angles = spectra[tables.History[step]];
                int index = 0;
                for (; index < limit; index++)
                {
                    result[step][index] = MaxMagnitude(magnitudes[index], angles[index]);
                }
                // Continues from where the first loop stopped. If limit reaches sampleCount, this
                // loop writes nothing.
                for (; index < sampleCount; index++)
                {
                    result[step][index] = MinMagnitude(magnitudes[index], angles[index]);
                }
            }
            return result;
        }

        /// <summary>
        /// Insertion-sorts the four indices offset..offset+3 into order by descending absolute
        /// value. The strict &lt; keeps the earlier index first on ties.
        /// </summary>
        private static void SortIndexPairs(int offset, float[] values, int start, int[] order)
        {
            for (int position = 0; position < 4; position++)
            {
                int index = offset + position;
                float size = Math.Abs(values[start + index]);
                int slot = position;
                while (slot > 0 && Math.Abs(values[start + order[offset + slot - 1]]) < size)
                {
                    order[offset + slot] = order[offset + slot - 1];
                    slot--;
                }
                order[offset + slot] = index;
            }
        }

        internal static void BuildSortedOrder(int[] target, int targetOffset, float[] values, int start)
        {
            int[] order = new int[8];
            SortIndexPairs(0, values, start, order);
            SortIndexPairs(4, values, start, order);
            int left = 0;
            int right = 4;
            for (int count = 0; count < 8; count++)
            {
                int pick;
                // Takes from the left half while it still has items and its head is at least as
                // large, so ties keep the lower index. For example, with absolute values
                // 1,5,3,2,4,0,6,7, the halves 1,2,3,0 and 7,6,4,5 merge to 7,6,1,4,2,3,0,5.
                if (right >= 8 || (left < 4 && Math.Abs(values[start + order[left]]) >= Math.Abs(values[start + order[right]])))
                {
                    pick = left;
                    left++;
                }
                else
                {
                    pick = right;
                    right++;
                }
                // Stores absolute positions (relative index plus start) at the start-shifted slot
                // in target.
                target[targetOffset + start + count] = order[pick] + start;
            }
        }
    }
}
