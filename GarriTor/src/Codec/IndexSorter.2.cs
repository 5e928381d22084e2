/*
 * Works on per-channel float sample arrays whose length is frame.byp, split into bands of
 * frame.byq.Ordinal samples. ExtractBandIndices and CopyChannelSamples walk those bands and hand
 * each window to SortIndices. DequantizeBands scales values by table entries picked by exponent,
 * and ApplyGainRamp scales a tail of each channel. ComputeBandEnergy decides per band which
 * coefficients keep a value and which are zeroed. The two static methods turn a pair of floats
 * into a new two-element array.
 */
namespace Codec
{
    internal sealed partial class IndexSorter
    {
        /// <summary>
        /// Returns null when byq.Rate is zero or negative. Otherwise it allocates tables.Bits rows
        /// of byp ints and sorts each window of Ordinal samples, clipping the last one. For
        /// example, byp=10 and Ordinal=4 give windows at 0, 4 and 8 with counts 4, 4 and 2.
        /// </summary>
        private int[][] ExtractBandIndices(FrameInfo frame, HuffmanTables tables, float[][] samples)
        {
            if (frame.byq.Rate <= 0)
            {
                return null;
            }
            int length = frame.byp;
            int[][] indices = (int[][])JaggedArrayFactory.CreateIntJagged(tables.Bits, length);
            int step = frame.byq.Ordinal;
            for (int channel = 0; channel < tables.Bits; channel++)
            {
                for (int position = 0; position < length; position += step)
                {
                    // The second argument is 0 here, while CopyChannelSamples passes -start for
                    // the same parameter.
                    SortIndices(indices[channel], 0, samples[channel], position, System.Math.Min(step, length - position));
                }
            }
            return indices;
        }

        /// <summary>
        /// Walks windows of Ordinal samples starting at byq.Frames rather than 0, clipping the last
        /// window to byp. For example, byp=20, Frames=6 and Ordinal=8 give windows 6..13 and
        /// 14..19.
        /// </summary>
        private void CopyChannelSamples(FrameInfo frame, float[] samples, int[] indices)
        {
            int length = frame.byp;
            ChannelParams parameters = frame.byq;
            int count = parameters.Ordinal;
            int start = parameters.Frames;
            int position = start;
            while (position < length)
            {
                if (position + count > length)
                {
                    count = length - position;
                }
                SortIndices(indices, -start, samples, position, count);
                position += count;
            }
        }

        /// <summary>
        /// The gain is truncated to an int, so bza=10 gives 3, while any bza below 4 gives 0 and
        /// leaves every factor at 1. For example, with start=10 and byp=20, position 15 is scaled
        /// by 1-3*0.5 = -0.5, and position 10 is always scaled by 1.
        /// </summary>
        private void ApplyGainRamp(ScaleTables scales, FrameInfo frame, HuffmanTables tables, float[][] samples)
        {
            int length = frame.byp;
            int gain = (int)(0.3 * frame.bza);
            int start = scales.Pairs[frame.byq.Version][7];
            for (int channel = 0; channel < tables.Bits; channel++)
            {
                for (int position = start; position < length; position++)
                {
                    samples[channel][position] *= (float)(1d - gain * ((float)(position - start) / (float)(length - start)));
                }
            }
        }

        /// <summary>
        /// Count is clamped to byp. Each of the first count values is multiplied by the bwe entry
        /// its exponent selects, and the rest are set to zero so that output is written up to byp.
        /// Every exponent must be a valid index into bwe.
        /// </summary>
        private void DequantizeBands(FrameInfo frame, float[] values, int[] exponents, float[] output, int count)
        {
            int length = frame.byp;
            if (count > length)
            {
                count = length;
            }
            int position;
            for (position = 0; position < count; position++)
            {
                output[position] = values[position] * ByteConverter.bwe[exponents[position]];
            }
            for (; position < length; position++)
            {
                output[position] = 0f;
            }
        }

        /// <summary>
        /// Reads from values[0..byp) and writes results at values[offset + ...]. Order indexes are
        /// relative to start, which is clamped to byp. Bands are only processed when Channels is
        /// above zero, and only full bands; any remainder goes through the final loop.
        /// </summary>
        private void ComputeBandEnergy(FrameInfo frame, float[] values, int offset, int[] order)
        {
            int position = 0;
            int length = frame.byp;
            ChannelParams parameters = frame.byq;
            int bandSize = parameters.Ordinal;
            int start = parameters.Frames;
            if (start > length)
            {
                start = length;
            }
            if (parameters.Channels > 0)
            {
                for (; position < start; position++)
                {
                    values[offset + position] = (float)GarriTor.Sdp.SDPMessage.Ⴄ(values[position], 990, 974);
                }
                for (; position + bandSize <= length; position += bandSize)
                {
                    float energy = 0f;
                    for (int i = position; i < position + bandSize; i++)
                    {
                        energy += values[i] * values[i];
                    }
                    // Walks the band in the sequence set by order. For example, a band of 0.6,
                    // 0.1, 0.2 and 0.1 has energy 0.42. The 0.6 (square 0.36 ≥ 0.25) is kept and
                    // leaves 0.06, and with Tolerance 0.5 the loop breaks at k=1.
                    int k = 0;
                    for (; k < bandSize; k++)
                    {
                        int index = order[k + position - start];
                        if (values[index] * values[index] >= 0.25f)
                        {
                            values[offset + index] = (float)GarriTor.Sdp.SDPMessage.Ⴄ(values[index], 707, 723);
                            energy -= values[index] * values[index];
                        }
                        else if (energy < parameters.Tolerance)
                        {
                            break;
                        }
                        else
                        {
                            values[offset + index] = ByteConverter.ႠႷ(values[index]);
                            energy--;
                        }
                    }
                    // Entries not reached before the break are zeroed.
                    for (; k < bandSize; k++)
                    {
                        values[offset + order[k + position - start]] = 0f;
                    }
                }
            }
            for (; position < length; position++)
            {
                values[offset + position] = (float)GarriTor.Sdp.SDPMessage.Ⴄ(values[position], 801, 817);
            }
        }

        internal static float[] ComputeStereoPair(float previousFirst, float previousSecond, float first, float second)
        {
            int order = GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(first, 738, 668) > GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(second, 883, 781) ? 1 : 0;
            order -= GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(first, 718, 688) < GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(second, 854, 808) ? 1 : 0;
            // A tie is settled by the previous pair: larger 1 gives order 1
            // and larger 0 gives -1.
            if (order == 0)
            {
                int larger = GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(previousFirst, 987, 933) > GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(previousSecond, 949, 971) ? 1 : 0;
                order = (larger << 1) - 1;
            }
            // Order 1 keeps first and makes second the signed difference. For example, first=3 and
            // second=1 give second=2.
            if (order == 1)
            {
                second = first > 0f ? first - second : second - first;
            }
            else
            {
                // Otherwise the old second becomes first. For example, first=1 and second=3 give
                // first=3 and second=1-3=-2.
                float previous = second;
                second = second > 0f ? first - second : second - first;
                first = previous;
            }
            if (second > GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(first, 575, 577) * 1.9999f)
            {
                second = -GarriTor.Network.UdpTransportCompletionParameters.Ⴗ(first, 748, 658) * 2f;
                first = -first;
            }
            return new float[] { first, second };
        }

        internal static float[] ComputeReconstructedPair(float value, int firstExponent, int secondExponent, float first, float second)
        {
            // Shift is clamped at 0 before indexing PowerTable, and the returned second element is
            // always 0.
            int larger = firstExponent > secondExponent ? firstExponent : secondExponent;
            int shift = 31 - GarriTor.MP4Toolkit.AMRWPDecoderSpecificInfoBox.Ⴄ(firstExponent - secondExponent, 18, 19);
            float factor = PowerTable[shift < 0 ? 0 : shift] + 1f;
            factor *= ByteConverter.bwe[larger];
            first = value * factor;
            second = 0f;
            return new float[] { first, second };
        }
    }
}
