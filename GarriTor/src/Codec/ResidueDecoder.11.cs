/*
 * Decides when the flag ႭႭႤ is raised and cleared, queues timing entries into the cac ring in
 * RunStateMachine, and drains them in ReadFrame. ReadFrame picks one of three pass routines by ႼႣ.
 * The two ring methods share bzs (queued count), bzt (read slot) and bzw (repeat slot), so entries
 * must be queued before ReadFrame can return one. UpdateBitrateState sets the flag and TakeFlag
 * reads it and resets it. ReadFrame also keeps running averages of rate and elapsed time and adds
 * elapsed ticks to cdu; RunStateMachine adds them to cdt.
 */
namespace Codec {
    internal static partial class ResidueDecoder {
        /// <summary>
        /// Read-and-clear: a second call returns 0 until UpdateBitrateState raises the flag again.
        /// </summary>
        public static int TakeFlag(LzmaDecoder decoder) {
            int flag = decoder.ႭႭႤ;
            decoder.ႭႭႤ = 0;
            return flag;
        }

        public static void UpdateBitrateState(ref LzmaDecoder decoder) {
            BlockHeader header = decoder.bzi;
            // Each figure is a whole percentage of header.ႠႠ * header.ႠႳ, using integer division;
            // with a product of 400 and ႭႥႳ of 30 this gives 3000 / 400 = 7.
            int activePercent = 100 * decoder.ႭႥႳ / (header.ႠႠ * header.ႠႳ);
            int usagePercent = decoder.ccx[2] * 100 / (header.ႠႠ * header.ႠႳ);
            int stillPercent = decoder.ႭႭႠ * 100 / (header.ႠႠ * header.ႠႳ);
            // Hysteresis: the flag is raised only after 8 consecutive qualifying calls and cleared
            // only once stillPercent falls below 15, so a value between 15 and 24 keeps whatever
            // state is current.
            if (decoder.ႭႭႤ == 0) {
                // Unless pt exceeds 7 the counter is left untouched, neither advanced nor reset.
                if (decoder.bzi.pt > 7u) {
                    if (activePercent < 10 || activePercent + usagePercent < 15) {
                        if (stillPercent >= 25) {
                            decoder.ႭႭႣ++;
                            if (decoder.ႭႭႣ >= 8) {
                                decoder.ႭႭႤ = 1;
                                decoder.ႭႭႣ = 0;
                            }
                        } else {
                            decoder.ႭႭႣ = 0;
                        }
                    } else {
                        decoder.ႭႭႣ = 0;
                    }
                }
            } else if (stillPercent < 15) {
                decoder.ႭႭႤ = 0;
                decoder.ႭႭႣ = 0;
            }
        }

        internal static void ProcessBlock(ref LzmaDecoder decoder, ref uint size, byte[] dest, ref uint flags) {
            if (decoder.bzi.ႥႥ == 0) {
                DisposeState(ref decoder);
            }
            ProcessSinglePass(ref decoder, ref size, dest, ref flags);
            // Subtracts eight times the produced size from ႰႷ.
            decoder.ႰႷ -= 8u * size;
            if (decoder.bzi.ႥႥ == 0) {
                // For example, a total of 5000 gives 50, and with bzl.Ⴐ at 25 this adds 2 to ႰႷ.
                int total = decoder.bzl.Ⴀ * decoder.bzl.ႳႥ;
                double bits = total / 100;
                decoder.ႰႷ += (long)(bits / decoder.bzl.Ⴐ);
            }
        }

        public static int RunStateMachine(ref LzmaDecoder decoder, uint flags, SliceState slice, long start, long end) {
            LzmaDecoder state = decoder;
            BlockHeader header = state.bzi;
            TimeRange timer = new TimeRange();
            StreamHelpers.SetHeaderSize(timer);
            // The first entry always goes to slot 0, then the count starts at 1.
            if (state.bzs == 0) {
                TimingInfo first = state.cac[0];
                first.EndTicks = end;
                first.StartTicks = start;
                first.Duration = flags;
                SliceState.sm.Invoke(slice, first.TimeClock);
                state.bzs = 1;
            } else {
                // Returns -1 once bzs reaches bzl.ႨႨ, which leaves the ring and timers untouched.
                if (state.bzs >= state.bzl.ႨႨ) {
                    return -1;
                }
                header.pj = slice.ta;
                int index;
                // With bzl.ႨႭ set the slot just behind bzt is chosen, wrapping to the last slot;
                // while bzs is below bzl.ႨႨ - 1 the slot at bzs wins instead. For example, with ႨႨ
                // = 4, bzt = 0 and bzs = 3, index -1 wraps to 3; with bzs = 2 the slot is 2.
                if (state.bzl.ႨႭ != 0) {
                    index = state.bzt - 1;
                    if (index == -1) {
                        index = state.bzl.ႨႨ - 1;
                    }
                    if (state.bzs < state.bzl.ႨႨ - 1) {
                        index = state.bzs;
                    }
                } else {
                    index = state.bzs;
                }
                TimingInfo entry = state.cac[index];
                entry.StartTicks = start;
                entry.EndTicks = end;
                entry.Duration = flags;
                SliceState.sm.Invoke(slice, entry.TimeClock);
                state.bzs++;
            }
            StreamHelpers.SetFooterSize(timer);
            // Adds the ticks spent in this call to cdt.
            state.cdt += (uint)StreamHelpers.ReadTimestamp(timer);
            return 0;
        }

        public static int ReadFrame(ref LzmaDecoder decoder, ref uint flags, ref uint size, byte[] dest, ref int reserved, ref long startTime, ref long endTime, int flush) {
            LzmaDecoder state = decoder;
            BlockHeader header = state.bzi;
            TimeRange encodeTimer = new TimeRange();
            TimeRange frameTimer = new TimeRange();
            TimeRange totalTimer = new TimeRange();
            StreamHelpers.SetHeaderSize(totalTimer);

            bool hasSource;
            // A full ring always yields a frame. With bzl.ႨႭ set and no flush, a ring that is not
            // full yields nothing. Otherwise any queued entry is enough.
            if (state.bzs == state.bzl.ႨႨ && state.bzl.ႨႨ > 0) {
                hasSource = true;
            } else if (state.bzl.ႨႭ != 0 && flush == 0) {
                hasSource = false;
            } else {
                hasSource = state.bzs > 0;
            }
            if (!hasSource) {
                size = 0u;
                // A flush in mode 1 runs FinishBlock once; ႤႣ latches so later flushes skip it.
                if (flush != 0 && state.ႼႣ == 1 && state.ႤႣ == 0) {
                    FinishBlock(ref state);
                    state.ႤႣ = 1;
                }
                return -1;
            }

            TimingInfo source = state.cac[state.bzt];
            state.ReferenceCounter = source.StartTicks;
            state.ReferenceLimit = source.EndTicks;
            // Repeat path: reads slot (bzt + ႳႳ) % ႨႨ without consuming it, e.g. bzt 1, ႳႳ 2, ႨႨ 4
            // gives slot 3. bzt and bzs stay as they are, and bzu is set to CodecLimits.og.
            if (state.bzl.ႠႥ == 0 && state.bzl.ႳႰ != 0 && state.bzu != 0 && state.ႳႳ < state.bzs && state.bzl.ႨႨ != 0) {
                state.bzw = (state.bzt + state.ႳႳ) % state.bzl.ႨႨ;
                if (state.bzl.ႠႷ > 0) {
                    IvfWriter.BuildSliceTable(state);
                    source = state.ceg;
                    source.StartTicks = state.cac[state.bzw].StartTicks;
                    source.EndTicks = state.cac[state.bzw].EndTicks;
                    source.Duration = state.cac[state.bzw].Duration;
                } else {
                    source = state.cac[state.bzw];
                }
                header.pu = (uint)state.ႳႳ;
                header.ႥႥ = 1;
                header.ႥႳ = 0;
                header.ႥႠ = 0;
                header.Ⴃ = 0;
                state.bzu = CodecLimits.og;
                state.bzx = 0;
                state.bzy = 0;
            } else {
                header.Ⴃ = 1;
                if (state.bzl.ႨႭ != 0) {
                    if (state.bzt == state.bzw) {
                        state.bzx = 1;
                        state.bzw = -1;
                    } else {
                        state.bzx = 0;
                    }
                }
                state.bzt = (state.bzt + 1) % state.bzl.ႨႨ;
                if (state.bzt == state.bzw) {
                    state.bzy = 1;
                } else {
                    state.bzy = 0;
                }
                state.bzs--;
            }
            state.bzn = source.TimeClock;
            state.bzm = source.TimeClock;
            state.bzq = source.Duration;
            startTime = state.ReferenceCounter;
            endTime = state.ReferenceLimit;

            flags = state.bzq;
            if (header.ႥႥ == 0) {
                if (state.ႰႰ == 0L) {
                    // 1e7 divided by the tick span gives the rate; a span of 400000 ticks gives
                    // 25. Later frames measure from the previous start time in ႰႰ. That rate is
                    // blended as seven parts bzl.Ⴐ to one part new rate, so (7 * 30 + 25) / 8 =
                    // 29.375.
                    double rate = 1e+07 / (state.ReferenceLimit - state.ReferenceCounter);
                    ApplyRate(ref state, rate);
                } else {
                    long interval = state.ReferenceCounter - state.ႰႰ;
                    double rate = 1e+07 / interval;
                    ApplyRate(ref state, (7d * state.bzl.Ⴐ + rate) / 8d);
                }
                state.ႰႰ = state.ReferenceCounter;
            }

            if (state.ccq == 2) {
                UpdateBitrateState(ref state);
            }
            if (state.ccq == 2) {
                StreamHelpers.SetHeaderSize(encodeTimer);
                StreamHelpers.SetHeaderSize(frameTimer);
            }
            size = 0u;
            ClearSystemState();
            header.ps = FrameHeader.Ⴅ;
            header.Ⴜ = (int)flags;
            // Mode 1 and mode 2 run their own pass routines; every other mode value runs the
            // single pass directly.
            if (state.ႼႣ == 1) {
                ProcessFirstPass(ref state, ref size, dest, ref flags);
            } else if (state.ႼႣ == 2) {
                ProcessBlock(ref state, ref size, dest, ref flags);
            } else {
                ProcessSinglePass(ref state, ref size, dest, ref flags);
            }

            if (state.ccq == 2) {
                StreamHelpers.SetFooterSize(encodeTimer);
                StreamHelpers.SetFooterSize(frameTimer);
                uint elapsed = (uint)StreamHelpers.ReadTimestamp(frameTimer);
                // Half the frame time, truncated; 7 ticks gives 3.
                uint halfElapsed = (uint)(elapsed / 2d);
                if (header.ps != 0) {
                    if (state.ႤႼ == 0) {
                        state.ႤႼ = (int)elapsed;
                    } else {
                        // Moving average weighted 7:1 toward the old value; old 80 and new 160
                        // give (560 + 160) >> 3 = 90. The first sample seeds the average directly.
                        state.ႤႼ = (int)((7 * state.ႤႼ + (long)elapsed) >> 3);
                    }
                }
                // A zero half-sample leaves ccn unchanged, so a very short frame does not pull the
                // average down.
                if (halfElapsed != 0u) {
                    if (state.ccn == 0) {
                        state.ccn = (int)halfElapsed;
                    } else {
                        state.ccn = (int)((7 * state.ccn + (long)halfElapsed) >> 3);
                    }
                }
            }

            if (header.ႥႤ == 0) {
                header.qm.Ⴜ(header.ql);
            }
            // Any output resets the header flags ႥႤ, ႥႥ, ႥႳ and ႥႠ and restores ps for the next
            // frame.
            if (size > 0u) {
                header.ႥႤ = 1;
                header.ႥႥ = 0;
                header.ႥႳ = 0;
                header.ႥႠ = 1;
                header.ps = FrameHeader.Ⴅ;
            }

            state.ႭႳႭ = 1;
            StreamHelpers.SetFooterSize(totalTimer);
            state.cdu += (uint)StreamHelpers.ReadTimestamp(totalTimer);
            // header.Ⴃ is 1 only on the consuming path, so a repeated frame never reinitializes
            // state.
            if (state.ႭႥႭ != 0 && state.ႼႣ != 1 && header.Ⴃ != 0) {
                InitializeState(ref state);
            }
            return 0;
        }

        public static int InitTable(ref int result, SliceState slice, int offset, int count, int mode) {
            return 0;
        }

        public static int ProcessPacketBuffer(ref int result, ref byte data, uint offset, uint length, int[] first, int[] second, uint[] table) {
            return 0;
        }

        public static int WriteHeaderBytes(ref int result, ref byte data, uint offset, uint length) {
            return 0;
        }

        public static int CompareChannels(ref int result, Packet first, Packet second) {
            return 0;
        }

        public static int SkipTable(ref int result) {
            return 0;
        }

        public static int ClearCounter(ref int counter) {
            return 0;
        }
    }
}
