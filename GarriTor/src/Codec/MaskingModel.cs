/*
 * Weighs a block of samples with a fixed window, transforms it, folds bin pairs into 32 levels and
 * averages those into seven overlapping bands, then compares each band with its recent history and
 * returns bit flags when it rises or falls past per-band thresholds. The FrameState2 constructor
 * builds the window, band weights and seven FilterState records per channel; ComputeMask reads and
 * advances those records, so calls for one channel must come in block order. ShiftBuffer moves
 * Tables entries and position counters back by a sample amount.
 */
namespace Codec
{
    internal sealed class MaskingModel
    {
        internal int Channels;

        internal int BlockSize;
        internal int HopSize;
        internal float Threshold;

        internal SpectrumTransform Transform;
        internal float[] Spectrum;
        internal FilterBand[] Filters;

        internal FilterState[] History;
        internal int Delay;

        internal int[] Tables;

        internal int Limit;

        internal int Pointer;

        internal int Step;

        internal int Remaining;

        public MaskingModel(int channels, int blockSize, int hopSize, float threshold, SpectrumTransform transform, float[] spectrum, FilterBand[] filters, FilterState[] history, int delay, int[] tables, int limit, int pointer, int step, int remaining)
        {
            this.Channels = channels;
            BlockSize = blockSize;
            HopSize = hopSize;
            Threshold = threshold;
            Transform = transform;
            Spectrum = new float[spectrum.Length];
            ArrayUtil.Ⴃ<System.Array, System.Array>(spectrum, 0, Spectrum, 0, spectrum.Length, 898, '϶');
            // Filters is always seven long whatever the input length; History and Transform are
            // kept by reference, so a copy shares them with its source.
            Filters = new FilterBand[7];
            ArrayUtil.Ⴃ<System.Array, System.Array>(filters, 0, Filters, 0, filters.Length, 623, 'ț');
            History = history;
            Delay = delay;
            Tables = new int[tables.Length];
            ArrayUtil.Ⴃ<System.Array, System.Array>(tables, 0, Tables, 0, tables.Length, 396, 'Ǹ');
            Limit = limit;
            Pointer = pointer;
            Step = step;
            Remaining = remaining;
        }

        public MaskingModel(MaskingModel other)
            : this(
                other.Channels,
                other.BlockSize,
                other.HopSize,
                other.Threshold,
                other.Transform,
                other.Spectrum,
                other.Filters,
                other.History,
                other.Delay,
                other.Tables,
                other.Limit,
                other.Pointer,
                other.Step,
                other.Remaining)
        {
        }

        public MaskingModel(FrameState2 state)
        {
            this.Channels = state.Counter;
            BlockSize = 128;
            HopSize = 64;
            Threshold = state.Buffer.axb.Ⴐ;
            int size = BlockSize;
            Limit = 128;
            Remaining = state.Buffer.Ⴓ[1] / 2;
            Spectrum = new float[size];
            Transform = new SpectrumTransform();
            Transform.Ⴜ(size);
            // Each window entry is TrigHelper.Ⴅ squared at i/127 of π, so entry 0 takes angle 0
            // and entry 127 angle π.
            for (int i = 0; i < size; i++)
            {
                Spectrum[i] = (float)TrigHelper.Ⴅ(((double)i / (double)(size - 1)) * 3.1415927410125732, 157, 204);
                Spectrum[i] *= Spectrum[i];
            }

            Filters = new FilterBand[7];
            for (int band = 0; band < 7; band++)
            {
                Filters[band] = new FilterBand();
            }

            // The bands overlap, covering levels 2-5, 4-8, 6-11, 9-16, 13-20, 17-24 and 22-29, all
            // within the 32 levels ComputeMask builds.
            Filters[0].Start = 2;
            Filters[0].Length = 4;
            Filters[1].Start = 4;
            Filters[1].Length = 5;
            Filters[2].Start = 6;
            Filters[2].Length = 6;
            Filters[3].Start = 9;
            Filters[3].Length = 8;
            Filters[4].Start = 13;
            Filters[4].Length = 8;
            Filters[5].Start = 17;
            Filters[5].Length = 8;
            Filters[6].Start = 22;
            Filters[6].Length = 8;
            for (int band = 0; band < 7; band++)
            {
                size = Filters[band].Length;
                Filters[band].Coefficients = new float[size];
                for (int i = 0; i < size; i++)
                {
                    // Coefficients use midpoint angles (i+0.5)/size of π, and Scale becomes the
                    // reciprocal of their sum, so a band result is a weighted mean; a 4-wide band
                    // uses π/8, 3π/8, 5π/8 and 7π/8.
                    Filters[band].Coefficients[i] = (float)TrigHelper.Ⴅ((((double)i + 0.5) / (double)size) * 3.1415927410125732, 6, 87);
                    Filters[band].Scale += Filters[band].Coefficients[i];
                }

                Filters[band].Scale = 1f / Filters[band].Scale;
            }

            History = new FilterState[7 * this.Channels];
            for (int i = 0; i < 7 * this.Channels; i++)
            {
                History[i] = new FilterState();
            }

            Tables = new int[Limit];
        }

        /// <summary>
        /// Returns 0, 2, 5 or 7: bits 1 and 4 together when some band rises past its weight plus
        /// the penalty, bit 2 when some band falls below its delta minus the penalty. data needs
        /// 128 values from offset, and states[first] through states[first+6] must exist.
        /// </summary>
        public int ComputeMask(ScaleTables tables, float[] data, int offset, FilterBand[] bands, FilterState[] states, int first, int reserved)
        {
            int count = BlockSize;
            int result = 0;
            float floor = Threshold;
            float[] values = new float[count];

            int stretch = GarriTor.MP4Toolkit.NullMediaHeaderBox.Ⴐ(2, Delay / 2, 896, 946);
            // For a non-negative Mean the penalty is clamped to 0..Mean: Mean 6 with Delay 8 gives
            // 6-(4-2)=4, while Delay 20 gives -2, raised to 0.
            float penalty = tables.Mean - (Delay / 2 - 2);
            if (penalty < 0f)
            {
                penalty = 0f;
            }

            if (penalty > tables.Mean)
            {
                penalty = tables.Mean;
            }

            for (int i = 0; i < count; i++)
            {
                values[i] = data[offset + i] * Spectrum[i];
            }

            Transform.ႤႨ(values, values);

            float energy = (values[0] * values[0]) + (0.7f * values[1] * values[1]) + (0.2f * values[2] * values[2]);
            // states[first] serves both as this energy ring and as band 0's window state below,
            // through separate fields of the same object.
            FilterState near = states[first];
            int slot = near.Index;
            float decay;
            if (slot == 0)
            {
                near.Accumulator = decay = near.Energy + energy;
                near.Energy = energy;
            }
            else
            {
                near.Accumulator = decay = near.Accumulator + energy;
                near.Energy += energy;
            }

            // Accumulator drops the energy stored in this slot 15 calls earlier, but decay was
            // captured before that subtraction and is then scaled by 1/16.
            near.Accumulator -= near.Weights[slot];
            near.Weights[slot] = energy;
            decay *= 0.0625f;
            near.Index++;
            if (near.Index >= 15)
            {
                near.Index = 0;
            }

            // decay floors the first level and then falls by 8 for each later one.
            decay = (ByteConverter.ႠႭ(decay) * 0.5f) - 15f;

            // i runs 0, 2 … 62, folding each pair into one level stored at i/2, so values[0..31]
            // hold 32 levels; writing at i/2 never overwrites a pair still unread.
            for (int i = 0; i < count / 2; i += 2)
            {
                float value = values[i] * values[i] + values[i + 1] * values[i + 1];
                value = ByteConverter.ႠႭ(value) * 0.5f;
                if (value < decay)
                {
                    value = decay;
                }

                if (value < floor)
                {
                    value = floor;
                }

                values[i >> 1] = value;
                decay -= 8f;
            }

            for (int band = 0; band < 7; band++)
            {
                float amplitude = 0f;
                for (int i = 0; i < bands[band].Length; i++)
                {
                    amplitude += values[i + bands[band].Start] * bands[band].Coefficients[i];
                }

                amplitude *= bands[band].Scale;

                FilterState state = states[first + band];
                int current = state.Offset;
                float preMax = -99999f;
                float preMin = 99999f;
                int position = current;
                position--;
                if (position < 0)
                {
                    position += 17;
                }

                // postMax and postMin combine the new amplitude with the newest stored one; preMax
                // and preMin start at ±99999 and take in the stretch slots before it, wrapping
                // from 0 to 16.
                float postMax = TimeUtility.MaxFloat(amplitude, state.Window[position], 578, 'ȣ');
                float postMin = UtilityBox.MinimumOf(amplitude, state.Window[position], 731, 667);
                for (int i = 0; i < stretch; i++)
                {
                    position--;
                    if (position < 0)
                    {
                        position += 17;
                    }

                    preMax = TimeUtility.MaxFloat(preMax, state.Window[position], 695, '˖');
                    preMin = UtilityBox.MinimumOf(preMin, state.Window[position], 350, 286);
                }

                float minDelta = postMin - preMin;
                float maxDelta = postMax - preMax;
                // The new amplitude is stored only after both scans, so they read only earlier
                // amplitudes.
                state.Window[current] = amplitude;
                state.Offset++;
                if (state.Offset >= 17)
                {
                    state.Offset = 0;
                }

                if (maxDelta > tables.Weights[band] + penalty)
                {
                    result |= 1;
                    result |= 4;
                }

                if (minDelta < tables.Deltas[band] - penalty)
                {
                    result |= 2;
                }
            }

            return result;
        }

        /// <summary>
        /// Example: Pointer 640, amount 256 and HopSize 64 give end 12 and start 4, so 8 Tables
        /// entries from index 4 go to ArrayUtil.Ⴃ in Array.Copy argument order with destination
        /// index 0.
        /// </summary>
        public void ShiftBuffer(int amount)
        {
            int end = Pointer / HopSize + 2;
            int start = amount / HopSize;
            ArrayUtil.Ⴃ<System.Array, System.Array>(Tables, start, Tables, 0, end - start, 842, '̾');
            Pointer -= amount;
            // A negative Step is left unchanged; only a non-negative Step moves back with the
            // other counters.
            if (Step >= 0)
            {
                Step -= amount;
            }

            Remaining -= amount;
        }
    }
}
