/*
 * Chooses a level for a block, quantizes coefficients, forwards frame entries and saves or resets
 * decoder state. DecodeBlock searches the range allowed by GetLowerLimit and GetUpperLimit. Each
 * trial level is applied, costed with MeasureCost, then undone from a snapshot, so every trial
 * starts from the same data. The notify helpers pass frame targets and their sources to
 * frame.Transfer. SaveState copies decoder fields into SavedState and RestoreState copies them
 * back, so SaveState must run first. InitState sets the context and frame index to their starting
 * values.
 */
using System;

namespace Support
{
    internal static partial class BlockDecoder2
    {
        public static void DecodeBlock(DataHandler handler, DecoderState decoder)
        {
            // The search starts at the stored Cursor, clamped into the limits, and ends when the
            // step halves to zero.
            DecoderState3 state = decoder.Context;
            int bestCost;
            int cost;
            int margin;
            int step;
            int direction = 0;

            // Saves the current data once. Each trial below restores it after costing, so no trial
            // sees another trial's changes.
            DataHandler.Backup(state.Current, decoder.Snapshot);
            // Residual comes from the reference only when Index is nonzero. Every trial copies it
            // into Limit.
            if (state.Index != 0)
                state.Residual = decoder.Reference.Level;
            else
                state.Residual = 0;

            int lower = GetLowerLimit(ref decoder, state.Decay);
            int upper = GetUpperLimit(ref decoder, state.Decay);

            int level = state.Cursor;
            if (level < lower)
                level = lower;
            else if (level > upper)
                level = upper;

            // The first step is 4 below level 16, otherwise a quarter of the level. For example,
            // level 40 starts with a step of 10.
            step = level < 16 ? 4 : level / 4;

            ApplyLevel(ref decoder, level);
            BlockMath.Prepare(state, decoder.Bitstream.Buffer, level, 0);
            state.Lookup = state.Index;
            state.LeftFilter = state.RightFilter;
            state.Limit = state.Residual;
            // The clamped starting level is costed first and becomes the baseline that candidates
            // must beat.
            bestCost = MeasureCost(handler, state.Current, decoder.Dequantizer.Table);
            int best = level;
            DataHandler.Restore(decoder.Snapshot, state.Current);

            while (step > 0)
            {
                // The tolerance grows with the cost, the level and the step. For example, bestCost
                // 20480 at level 40 shifts right by 10 to give 20, and step 10 makes the margin
                // 200.
                margin = (bestCost >> (15 - level / 8)) * step;
                // A sensitivity below 20 scales the margin down in proportion. Sensitivity 10
                // halves it, and 20 or more leaves it unchanged.
                if (decoder.Sensitivity < 20u)
                    margin = (int)(margin * (long)decoder.Sensitivity / 20L);

                int up = level + step > upper ? upper : level + step;
                int down = level - step < lower ? lower : level - step;

                // The downward candidate is tried unless the last move went up, or clamping leaves
                // it equal to the current level.
                if (direction <= 0 && down != level)
                {
                    ApplyLevel(ref decoder, down);
                    BlockMath.Prepare(state, decoder.Bitstream.Buffer, down, 0);
                    state.Lookup = state.Index;
                    state.LeftFilter = state.RightFilter;
                    state.Limit = state.Residual;
                    cost = MeasureCost(handler, state.Current, decoder.Dequantizer.Table);
                    DataHandler.Restore(decoder.Snapshot, state.Current);

                    // A lower level is accepted even if it costs up to margin more than the best.
                    // bestCost then only moves if the cost really fell.
                    if (cost - margin < bestCost)
                    {
                        if (cost < bestCost)
                            bestCost = cost;
                        best = down;
                    }
                }

                // The upward candidate is compared with bestCost after the downward check, so it
                // wins only if it beats that result by more than margin.
                if (direction >= 0 && up != level)
                {
                    ApplyLevel(ref decoder, up);
                    BlockMath.Prepare(state, decoder.Bitstream.Buffer, up, 0);
                    state.Lookup = state.Index;
                    state.LeftFilter = state.RightFilter;
                    state.Limit = state.Residual;
                    cost = MeasureCost(handler, state.Current, decoder.Dequantizer.Table);
                    DataHandler.Restore(decoder.Snapshot, state.Current);

                    if (cost < bestCost - margin)
                    {
                        bestCost = cost;
                        best = up;
                    }
                }

                // With no better candidate, the step halves and both directions open again. After
                // a move, only that direction is searched next.
                if (best == level)
                {
                    step /= 2;
                    direction = 0;
                }
                else
                {
                    direction = best < level ? -1 : 1;
                    level = best;
                }
            }

            // Storing the choice in Cursor makes the next call start its search from this level.
            state.Cursor = best;
            decoder.SelectedCursor = best;
            decoder.SelectedDecay = state.Decay;
            // Records this frame's bit count and clears the pending count once the block is
            // settled.
            decoder.LastFrameBits = decoder.FrameBits;
            decoder.Pending = 0;
        }

        public static double ApplyRatio(double first, double second, double third)
        {
            return 0d;
        }

        public static double CalcDelta(DataHandler first, DataHandler second, ref double deltaX, ref double deltaY, ref double deltaZ, ref double deltaW)
        {
            return 0d;
        }

        public static void FlushBlock(ObjectFactory source, CharTables target)
        {
        }

        public static void NotifyChannels(FrameInfo frame)
        {
            // Modes Value4 and Value9 skip entry 24, so 24 entries move. Every other mode moves
            // 25.
            ElevenModes mode = frame.Layout.Entries[frame.Layout.EntryIndex].Header.Mode;
            int extra = (mode == ElevenModes.Value4 || mode == ElevenModes.Value9) ? 0 : 1;

            // Runs from entry 0, so it covers both the entries that RaiseChannelEvents handles and
            // those that NotifyChannelState handles.
            for (int index = 0; index < 24 + extra; index++)
                frame.Transfer(frame.Targets[index], frame.Layout.Sources[index]);
        }

        public static void RaiseChannelEvents(FrameInfo frame)
        {
            // Handles only entries 16 to 23, which NotifyChannelState leaves out.
            for (int index = 16; index < 24; index++)
                frame.Transfer(frame.Targets[index], frame.Layout.Sources[index]);
        }

        public static void NotifyChannelState(FrameInfo frame)
        {
            ElevenModes mode = frame.Layout.Entries[frame.Layout.EntryIndex].Header.Mode;
            int extra = (mode == ElevenModes.Value4 || mode == ElevenModes.Value9) ? 0 : 1;

            // Entries 0 to 15 always move. Entry 24 follows under the same mode rule as in
            // NotifyChannels.
            for (int index = 0; index < 16; index++)
                frame.Transfer(frame.Targets[index], frame.Layout.Sources[index]);

            if (extra != 0)
                frame.Transfer(frame.Targets[24], frame.Layout.Sources[24]);
        }

        public static void DequantizeBlock(ObjectFactory source, CharTables target)
        {
            short[] coefficients = source.Coefficients;
            short[] bias = source.Bias;
            short[] multipliers = source.Multipliers;
            short[] levels = target.Levels;
            short[] reconstructed = target.Reconstructed;
            short[] factors = target.DequantFactors;
            int coefficientOffset = source.CoefficientOffset;
            int levelOffset = target.LevelOffset;
            int reconstructedOffset = target.ReconstructedOffset;
            int factorOffset = target.DequantOffset;
            int last = -1;

            // Visits the 16 positions in ScanOrder, so last is an index in scan order, not an
            // array position.
            for (int i = 0; i < 16; i++)
            {
                int position = BlockMath.ScanOrder[i];
                int value = coefficients[coefficientOffset + position];
                // sign is 0 or -1, so the xor and subtract give the absolute value, and the same
                // steps on quantized put the sign back. For example, -100 becomes 100.
                int sign = value >> 31;
                int magnitude = (value ^ sign) - sign;
                // Adds bias, scales and keeps the upper bits, rounding toward zero. For example,
                // magnitude 100 with bias 10 and multiplier 6554 gives 720940 >> 16 = 11, stored
                // as -11.
                int quantized = ((magnitude + bias[position]) * multipliers[position]) >> 16;
                int level = (quantized ^ sign) - sign;

                levels[levelOffset + position] = (short)level;
                reconstructed[reconstructedOffset + position] = (short)(level * factors[factorOffset + position]);

                // Only the highest scan index with a nonzero result is kept. Zeros after it do not
                // count.
                if (quantized != 0)
                    last = i;
            }

            // This is 0 when every result is zero, and otherwise one past the last nonzero scan
            // index.
            target.NonZeroCount = last + 1;
        }

        public static void PrepareBlock(ObjectFactory source, CharTables target)
        {
        }

        public static void SaveState(ref DecoderState decoder)
        {
            // The cast throws if SavedState holds any other type.
            DecoderState2 saved = (DecoderState2)decoder.SavedState;

            saved.Checksum = decoder.Checksum;
            // The context Cursor is stored in ChannelCount, and LowWord in ExpectedChecksum.
            // RestoreState reads them back from the same fields.
            saved.ChannelCount = decoder.Context.Cursor;
            saved.FrameIndex = decoder.FrameIndex;
            saved.ExpectedChecksum = decoder.Context.LowWord;
            ByteBlock.CopyArrays(decoder.Context.RightState.Nodes, saved.ContextNodes);
            ArrayCopier.CopyAll<Array, Array>(decoder.Bitstream.BitTables, saved.BitTables, 0, '\u0316', '\u0375');
            ArrayCopier.CopyAll<Array, Array>(decoder.Context.Window2, saved.OffsetBuffer, 0, 'f', '\u0005');
            ArrayCopier.CopyAll<Array, Array>(decoder.Context.RightState.Signs, saved.SignBuffer, 0, '\u03CA', '\u03A9');
            ArrayCopier.CopyAll<Array, Array>(decoder.Context.Window3, saved.MaskBuffer, 0, '\u0234', '\u0257');
            ArrayCopier.CopyAll<Array, Array>(decoder.Context.RightState.Modes, saved.ModeBuffer, 0, ' ', 'C');
            decoder.LevelValues.CopyTo(saved.LevelValues, 0);
            decoder.GainValues.CopyTo(saved.GainValues, 0);
            saved.SampleRate = decoder.SampleRate;
        }

        public static void RestoreState(ref DecoderState decoder)
        {
            // Reads the object written by SaveState, so it fails with the same cast error if
            // SavedState is another type.
            DecoderState2 saved = (DecoderState2)decoder.SavedState;

            // The scalar fields and context nodes go back under the same pairings that SaveState
            // used.
            decoder.Checksum = saved.Checksum;
            decoder.Context.Cursor = saved.ChannelCount;
            decoder.FrameIndex = saved.FrameIndex;
            decoder.Context.LowWord = saved.ExpectedChecksum;
            ByteBlock.CopyArrays(saved.ContextNodes, decoder.Context.RightState.Nodes);
            JaggedArrays.CopyRows(saved.BitTables, decoder.Bitstream.BitTables, 2, 2048);
            StringValueElement.CopyRange<Array, Array>(decoder.Context.Window2, saved.OffsetBuffer, saved.OffsetBuffer.Length, 508, 499);
            StringValueElement.CopyRange<Array, Array>(decoder.Context.RightState.Signs, saved.SignBuffer, saved.SignBuffer.Length, 513, 526);
            StringValueElement.CopyRange<Array, Array>(decoder.Context.Window3, saved.MaskBuffer, saved.MaskBuffer.Length, 201, 198);
            StringValueElement.CopyRange<Array, Array>(decoder.Context.RightState.Modes, saved.ModeBuffer, saved.ModeBuffer.Length, 956, 947);
            StringValueElement.CopyRange<Array, Array>(decoder.LevelValues, saved.LevelValues, saved.LevelValues.Length, 112, 127);
            Array.Copy(saved.GainValues, decoder.GainValues, saved.GainValues.Length);
            decoder.SampleRate = saved.SampleRate;
        }

        public static void InitState(ref DecoderState decoder)
        {
            // The context is reset and its coefficients cleared before the default nodes are
            // copied in, because UpdateContexts then works on those nodes.
            BlockMath.Reset(decoder.Context);
            BlockMath.Clear(decoder.Context.Coefficients);
            ByteBlock.CopyArrays(BlockMath.DefaultNodes, decoder.Context.RightState.Nodes);

            // Both weights are 1, so the starting update weights the two indices equally.
            int[] weights = new int[2];
            weights[0] = 1;
            weights[1] = 1;
            UpdateContexts(decoder.Bitstream.ContextWeights, decoder.Bitstream.ContextIndices, decoder.Context.RightState.Nodes, weights);

            BlockMath.Fill(decoder.Context.RightState.Counters, 2);
            // The first search starts at three eighths of Decay. For example, Decay 64 gives
            // Cursor 24.
            decoder.Context.Cursor = decoder.Context.Decay * 3 / 8;

            // A nonzero Mode starts from ActiveIndex, and Mode 0 starts from DefaultIndex.
            if (decoder.Mode != 0)
                decoder.FrameIndex = decoder.ActiveIndex;
            else
                decoder.FrameIndex = decoder.DefaultIndex;

            decoder.Context.Smoothing = BitLayout.Standard;
        }

        public static void ResetState2(ref DecoderState decoder)
        {
        }
    }
}
