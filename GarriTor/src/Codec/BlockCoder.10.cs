/*
 * Queues incoming samples in a ring held by EncoderState and encodes them one at a time.
 * ReadSample stores a sample's start, end and flags in a slot of cbo and counts it in cbe.
 * ReadFrameBatch either takes the sample at the head cbf or peeks ahead, keeps frame-rate and
 * timing averages, and passes the frame to Transfer, AdvancePosition or ProcessBlock, chosen by
 * ceg. UpdateBufferState raises or clears the ႤႤႰ flag from percentages of the block area, and
 * ReadAndClearFlag returns that flag and resets it.
 */
namespace Codec
{
    internal static partial class BlockCoder
    {
        /// <summary>
        /// Returns ႤႤႰ and sets it back to 0, so a flag raised by UpdateBufferState is reported to
        /// one caller until it is raised again.
        /// </summary>
        public static int ReadAndClearFlag(EncoderState state)
        {
            int r;
            var t = (EncoderState)state;
            r = t.ႤႤႰ;
            t.ႤႤႰ = 0;
            return r;
        }

        public static void UpdateBufferState(ref EncoderState state)
        {
            var info = state.cau;
            // Each percentage divides by ႷႷ * ႷႭ in integer arithmetic, so an area of 0 throws
            // DivideByZeroException. Example: area 400 and ႤႷႣ 30 give pct 7.
            int pct = 100 * state.ႤႷႣ / (((BlockInfo)info).ႷႷ * ((BlockInfo)info).ႷႭ), pct2 = state.cel[2] * 100 / (((BlockInfo)info).ႷႷ * ((BlockInfo)info).ႷႭ), MBpct = state.ႤႤႠ * 100 / (((BlockInfo)info).ႷႷ * ((BlockInfo)info).ႷႭ);
            if (state.ႤႤႰ == 0)
            {
                // When qc is 7 or less, returns without touching the counter ႤႤႥ.
                if (state.cau.qc <= 7)
                    return;
                // The flag rises only after 8 calls in a row meet all three limits. Once raised,
                // it clears only when MBpct drops below 15, so values from 15 to 24 leave the
                // state unchanged.
                if (pct < 10 && pct + pct2 < 15 && MBpct >= 25)
                {
                    state.ႤႤႥ++;
                    if (state.ႤႤႥ < 8)
                        return;
                    state.ႤႤႰ = 1;
                }
                // Resets the streak both after the flag is raised and whenever a call breaks the
                // limits.
                state.ႤႤႥ = 0;
            }
            else if (MBpct < 15)
            {
                state.ႤႤႰ = 0;
                state.ႤႤႥ = 0;
            }
        }

        internal static void AdvancePosition(ref EncoderState state, ref uint length, byte[] buffer, ref uint flags)
        {
            double v;
            if (state.cau.ႣႣ == 0)
                {
                InitContext(ref state);
                }
            ProcessBlock(ref state, ref length, buffer, ref flags);
            // Subtracts eight per unit of length written by ProcessBlock from cdx.
            state.cdx -= 8u * length;
            // ႣႣ is checked again after ProcessBlock. Example: v = 500 and Ⴈ = 25 add 20 back to
            // cdx.
            if (state.cau.ႣႣ == 0)
            {
                v = state.cax.Ⴀ * state.cax.ႭႣ / 100;
                state.cdx += ((long)(v / (state.cax.Ⴈ)));
            }
        }

        public static int ReadSample(ref EncoderState state, uint flags, DecoderContext context, long start, long end)
        {
            var current = state;
            var info = current.cau;
            var timer = new CallContext();
            StreamHelpers.ResolveStartTime(timer);
            // Returns -1 when cbe is nonzero and already reaches ႤႤ slots.
            if (current.cbe != 0 && current.cbe >= current.cax.ႤႤ)
                return -1;
            ((BlockInfo)info).Ⴀ = context.to;
            Sample sample;
            // When ႤႳ is 0, slot 0 is always overwritten and cbe is pinned to 1.
            if (current.cax.ႤႳ == 0)
            {
                sample = (Sample)current.cbo[0];
                sample.Ⴗ = end;
                sample.Ⴓ = start;
                sample.Ⴍ = flags;
                DecoderContext.sz.Invoke(context, sample.Ⴐ);
                current.cbe = 1;
            }
            else
            {
                // The slot before cbf is used, wrapping from -1 to ႤႤ - 1, unless cbe is below ႤႤ
                // - 1. Then slot cbe is used. Example: ႤႤ 4, cbf 0, cbe 3 picks slot 3.
                int index = current.cbf - 1;
                if (index == -1)
                    index = current.cax.ႤႤ - 1;
                if (current.cbe < current.cax.ႤႤ - 1)
                    index = current.cbe;
                sample = (Sample)current.cbo[index];
                sample.Ⴓ = start;
                sample.Ⴗ = end;
                sample.Ⴍ = flags;
                DecoderContext.sz.Invoke(context, sample.Ⴐ);
                current.cbe++;
            }
            StreamHelpers.ResolveEndTime(timer);
            // Adds the ticks spent in this call to cfh.
            current.cfh += (uint)StreamHelpers.ReadDurationTicks(timer);
            return 0;
        }

        public static int ReadFrameBatch(ref EncoderState state, ref uint flags, ref uint written, byte[] output, ref int reserved, ref long start, ref long end, int flush)
        {
            EncoderState current = state;
            var info = (BlockInfo)current.cau;
            var encodeTimer = new CallContext();
            var durationTimer = new CallContext();
            var totalTimer = new CallContext();
            if (current == null)
                return -1;
            StreamHelpers.ResolveStartTime(totalTimer);
            // Returns -1 with written 0 when the queue is empty, or in ring mode when it isn't
            // full and flush is 0.
            if (current.cbe <= 0 || (current.cbe != current.cax.ႤႤ && current.cax.ႤႳ != 0 && flush == 0))
            {
                written = 0u;
                if (flush == 0)
                    return -1;
                // On a flush with ceg 1, ႠႤ runs once, and ႰႥ blocks later calls.
                if (current.ceg == 1 && current.ႰႥ == 0)
                {
                    ႠႤ(ref current);
                    current.ႰႥ = 1;
                }
                return -1;
            }

            Sample sample = (Sample)current.cbo[current.cbf];
            current.cba = sample.Ⴓ;
            current.cbb = sample.Ⴗ;
            // Look-ahead path: reads slot cbi = (cbf + ႣႣ) % ႤႤ without dequeuing, while cba and
            // cbb keep the head's times. Example: cbf 2, ႣႣ 3, ႤႤ 4 gives slot 1.
            if ((current.cax.ႠႣ != 0 || (current.cax.ႭႥ != 0 && current.cbg != 0)) && current.ႣႣ < current.cbe && current.cax.ႤႤ != 0)
            {
                current.cbi = (current.cbf + current.ႣႣ) % current.cax.ႤႤ;
                if (current.cax.ႠႷ > 0)
                {
                    // When ႠႷ is positive, cfu is used and the chosen slot's times and flags are
                    // copied into it.
                    TrackCursor.Ⴜ(current);
                    sample = (Sample)current.cfu;
                    sample.Ⴓ = current.cbo[current.cbi].Ⴓ;
                    sample.Ⴗ = current.cbo[current.cbi].Ⴗ;
                    sample.Ⴍ = current.cbo[current.cbi].Ⴍ;
                }
                else
                {
                    sample = (Sample)current.cbo[current.cbi];
                }
                info.qd = (uint)current.ႣႣ;
                info.ႣႣ = 1;
                info.ႣႭ = 0;
                info.ႣႷ = 0;
                info.qb = 0;
                current.cbg = BitFlags.oq;
                current.cbj = 0;
                current.cbk = 0;
            }
            else
            {
                // Normal path: dequeues the head. cbj marks that the consumed slot was the
                // look-ahead slot, cbk marks that the new head is that slot, and cbe drops by one.
                info.qb = 1;
                if (current.cax.ႤႳ != 0)
                {
                    if (current.cbf == current.cbi)
                    {
                        current.cbj = 1;
                        current.cbi = -1;
                    }
                    else
                    {
                        current.cbj = 0;
                    }
                    current.cbf = (current.cbf + 1) % current.cax.ႤႤ;
                    current.cbk = current.cbf == current.cbi ? 1 : 0;
                }
                current.cbe--;
            }
            current.caz = sample.Ⴐ;
            current.cay = sample.Ⴐ;
            current.cbc = sample.Ⴍ;
            start = current.cba;
            end = current.cbb;

            flags = current.cbc;
            // Frame rate is 1e7 over the start gap, blended 7:1 with Ⴈ. Example: gap 400000 gives
            // 25, and Ⴈ 30 gives 29.375. A zero gap gives infinity. The first frame uses its own
            // duration instead.
            if (info.ႣႣ == 0)
            {
                if (current.ႥႥ != 0L)
                {
                    long elapsed = current.cba - current.ႥႥ;
                    double rate = 1e+07 / elapsed;
                    ႤႷ(ref current, (7d * current.cax.Ⴈ + rate) / 8d);
                }
                else
                {
                    double rate = 1e+07 / (current.cbb - current.cba);
                    ႤႷ(ref current, rate);
                }
                current.ႥႥ = current.cba;
            }
            // In mode ႨႣ 2, the buffer flag is updated and encode timing is measured.
            if (current.ႨႣ == 2)
                UpdateBufferState(ref current);
            if (current == null)
                return 0;
            if (current.ႨႣ == 2)
            {
                StreamHelpers.ResolveStartTime(encodeTimer);
                StreamHelpers.ResolveStartTime(durationTimer);
            }
            written = 0u;
            Touch();
            info.qa = Polarity.Positive;
            info.Ⴜ = (int)flags;
            // ceg 1 selects Transfer, ceg 2 selects AdvancePosition, and any other value selects
            // ProcessBlock.
            if (current.ceg == 1)
                Transfer(ref current, ref written, output, ref flags);
            else if (current.ceg == 2)
                AdvancePosition(ref current, ref written, output, ref flags);
            else
                ProcessBlock(ref current, ref written, output, ref flags);
            if (current.ႨႣ == 2)
            {
                StreamHelpers.ResolveEndTime(encodeTimer);
                StreamHelpers.ResolveEndTime(durationTimer);
                uint ticks = (uint)StreamHelpers.ReadDurationTicks(durationTimer);
                uint half = (uint)(ticks / 2d);
                // ႰႼ and ႨႳ are 7/8 old plus 1/8 new, seeded by the first value. Example: ႰႼ 80
                // and ticks 160 give 90. A half of 0 leaves ႨႳ unchanged.
                if (info.qa != 0)
                {
                    if (current.ႰႼ == 0)
                        current.ႰႼ = (int)ticks;
                    else
                        current.ႰႼ = (int)(7 * current.ႰႼ + (long)ticks >> 3);
                }
                if (half != 0u)
                {
                    if (current.ႨႳ == 0)
                        current.ႨႳ = (int)half;
                    else
                        current.ႨႳ = (int)(7 * current.ႨႳ + (long)half >> 3);
                }
            }
            // info.qv.Ⴜ runs on each call until a call writes output, which sets ႣႳ to 1.
            if (info.ႣႳ == 0)
                info.qv.Ⴜ(info.qu);
            // Once output exists, info.ႣႣ returns to 0, so the next frame takes the rate path.
            if (written > 0u)
            {
                info.ႣႳ = 1;
                info.ႣႣ = 0;
                info.ႣႭ = 0;
                info.ႣႷ = 1;
                info.qa = Polarity.Positive;
            }
            current.ႤႣႤ = 1;
            StreamHelpers.ResolveEndTime(totalTimer);
            current.cfi += (uint)StreamHelpers.ReadDurationTicks(totalTimer);
            // InitializeContext runs when ႤႷႤ is set, except on ceg 1 look-ahead frames.
            if (current.ႤႷႤ != 0 && (current.ceg != 1 || info.qb != 0))
                InitializeContext(ref current);
            return 0;
        }

        public static int CheckParameters(ref int result, DecoderContext context, int first, int second, int third)
        {
            return 0;
        }

        public static int ValidateLayout(ref int result, ref byte value, uint first, uint second, int[] offsets, int[] sizes, uint[] masks)
        {
            return 0;
        }

        public static int ApplyTableDelta(ref int result, ref byte value, uint first, uint second)
        {
            int result2 = 0;
            return result2;
        }

        public static int ApplyPayloadDelta(ref int result, ChannelType first, ChannelType second)
        {
            int i = 0;
            return i;
        }

        public static int ApplyMaskToTable(ref int result)
        {
            int d = 0;
            return d;
        }

        public static int EmptyStep(ref int result)
        {
            return 0;
        }
    }
}
