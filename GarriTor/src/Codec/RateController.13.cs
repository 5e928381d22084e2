/*
 * Manages a lag buffer of frames and per-frame encoder state. SendSample copies each incoming
 * frame into a ring of Samples. RunStateMachine later takes the oldest sample, or an
 * alternate-reference source chosen from further ahead, and updates the frame-rate estimate from
 * sample timestamps. It then dispatches to SkipBlock, UpdateBitrate or EncodeFrame according to
 * Pass. ProcessSamples counts consecutive low-activity, mostly-static frames and sets
 * RefreshRecommended, which ConsumeCount reads and clears. BufferedCount, EncodeIndex and
 * AltRefIndex on the Encoder are shared between SendSample and RunStateMachine and must stay
 * consistent across their alternating calls.
 */
namespace Codec
{
    internal static partial class RateController
    {
        /// <summary>
        /// Reads the pending refresh recommendation and resets it to 0, so a recommendation is
        /// reported only once.
        /// </summary>
        public static int ConsumeCount(Encoder a)
        {
            int result = a.RefreshRecommended;
            a.RefreshRecommended = 0;
            return result;
        }

        /// <summary>
        /// Each figure is a truncated integer percentage of the macroblock grid, so MbRows * MbCols
        /// must be nonzero; e.g. 1200 macroblocks with 100 active gives rate 8.
        /// </summary>
        public static void ProcessSamples(ref Encoder a)
        {
            int rate = (100 * a.ActiveCount) / (a.Block.MbRows * a.Block.MbCols);

            int b = (a.RefFrameCounts[2] * 100) / (a.Block.MbRows * a.Block.MbCols);

            int c = (a.StaticCount * 100) / (a.Block.MbRows * a.Block.MbCols);

            // While nothing is pending, BadCount counts consecutive qualifying frames: more than
            // seven frames since golden, low activity (rate under 10, or rate plus b under 15) and
            // at least 25% static. A failing frame resets the count, but frames with
            // FramesSinceGolden of 7 or less leave it untouched; e.g. rate 6, b 5, c 30 on eight
            // qualifying frames in a row sets the recommendation.
            if (a.RefreshRecommended == 0)
            {
                if (a.Block.FramesSinceGolden > 7)
                {
                    if (rate < 10 || rate + b < 15)
                    {
                        if (c >= 25)
                        {
                            a.BadCount++;

                            // the condition has to hold for several frames
                            if (a.BadCount >= 8)
                            {
                                a.RefreshRecommended = 1;
                                a.BadCount = 0;
                            }
                        }
                        else
                        {
                            a.BadCount = 0;
                        }
                    }
                    else
                    {
                        a.BadCount = 0;
                    }
                }
            }
            else if (c < 15)
            {
                // the recommendation was not taken up yet - withdraw it
                a.RefreshRecommended = 0;
                a.BadCount = 0;
            }
        }

        /// <summary>
        /// Second-pass encode that charges the written bytes, as 8 bits each, against BitsLeft.
        /// ResetContext runs first and the per-frame allowance is added back afterwards, and both
        /// happen only for frames that do not refresh the alternate reference.
        /// </summary>
        internal static void UpdateBitrate(ref Encoder a, ref uint b, byte[] c, ref uint d)
        {
            double e;

            if (a.Block.RefreshAltRef == 0)
            {
                ResetContext(ref a);
            }

            EncodeFrame(ref a, ref b, c, ref d);

            a.BitsLeft -= 8 * b;

            if (a.Block.RefreshAltRef == 0)
            {
                // Allowance is MinSectionPercent of TargetBandwidth spread over one frame; e.g.
                // 800000 at 5% and 25 fps adds 1600 to BitsLeft.
                e = a.Settings.TargetBandwidth * a.Settings.MinSectionPercent / 100;

                a.BitsLeft += (long)(e / a.Settings.FrameRate);
            }
        }

        /// <summary>
        /// Returns -1 for a null encoder or a full buffer, otherwise 0; the time spent here is
        /// added to ReceiveTicks.
        /// </summary>
        public static int SendSample(ref Encoder a, uint b, EventHub c, long d, long f)
        {
            int m_netStreamPosn;
            TimingInfo sample;
            HostInfo timer;

            if (a == null)
            {
                return -1;
            }

            timer = new HostInfo();

            StreamHelpers.InitHeader(timer);

            // no more room for samples
            if (a.BufferedCount != 0 && a.BufferedCount >= a.Settings.LagFrames)
            {
                return -1;
            }

            a.Block.ColorType = c.ColorType;

            // With lag on, the write slot is the one just behind EncodeIndex, wrapping to
            // LagFrames - 1 when EncodeIndex is 0, but while the ring is still filling it is
            // BufferedCount; e.g. LagFrames 16 and BufferedCount 3 writes slot 3.
            if (a.Settings.AllowLag != 0)
            {
                m_netStreamPosn = a.EncodeIndex - 1;

                if (m_netStreamPosn == -1)
                {
                    m_netStreamPosn = a.Settings.LagFrames - 1;
                }

                if (a.BufferedCount < a.Settings.LagFrames - 1)
                {
                    m_netStreamPosn = a.BufferedCount;
                }

                sample = a.Samples[m_netStreamPosn];

                sample.StartTicks = d;

                sample.EndTicks = f;

                sample.Sequence = b;

                EventHub.CopyFrame(c, sample.Coder);

                a.BufferedCount++;
            }
            else
            {
                // Without lag only slot 0 is used and BufferedCount is pinned to 1, so a new
                // sample replaces any one not yet encoded.
                sample = a.Samples[0];

                sample.EndTicks = f;

                sample.StartTicks = d;

                sample.Sequence = b;

                EventHub.CopyFrame(c, sample.Coder);

                a.BufferedCount = 1;
            }

            StreamHelpers.InitOffset(timer);

            a.ReceiveTicks += (uint)StreamHelpers.GetTimeoutTicks(timer);

            return 0;
        }

        /// <summary>
        /// Returns -1 with c set to 0 when no sample is ready, or -1 if the encoder is null.
        /// Otherwise it encodes one frame, leaving its size in c, the sample's Sequence in b and
        /// its timestamps in i and l, and returns 0; a nonzero n flushes whatever is buffered.
        /// </summary>
        public static int RunStateMachine(ref Encoder a, ref uint b, ref uint c, byte[] d, ref int f, ref long i, ref long l, int n)
        {
            Encoder parcel;
            BlockContext o;
            TimingInfo sample;
            HostInfo s;
            HostInfo t;
            HostInfo w;
            uint elapsed;
            uint halfElapsed;
            double timebase;
            long length;

            parcel = a;

            if (parcel == null)
            {
                return -1;
            }

            o = parcel.Block;

            s = new HostInfo();

            t = new HostInfo();

            w = new HostInfo();

            StreamHelpers.InitHeader(w);

            // take a sample once enough are buffered, or at once when flushing
            if ((parcel.BufferedCount == parcel.Settings.LagFrames && parcel.Settings.LagFrames > 0)
                || (parcel.Settings.AllowLag == 0 && parcel.BufferedCount > 0)
                || (n != 0 && parcel.BufferedCount > 0))
            {
                // EncodeIndex points at the oldest buffered sample.
                sample = parcel.Samples[parcel.EncodeIndex];

                parcel.SourceStart = sample.StartTicks;

                parcel.SourceEnd = sample.EndTicks;

                // Emits a hidden alternate-reference frame ahead of the shown one when its target,
                // FramesTillRefresh frames ahead, is already buffered; e.g. EncodeIndex 14,
                // FramesTillRefresh 5, LagFrames 16 gives AltRefIndex 3. EncodeIndex and
                // BufferedCount are not advanced here, so the same oldest sample is taken again as
                // a shown frame on the next call.
                if (parcel.Settings.ErrorResilient == 0
                    && parcel.Settings.PlayAlternate != 0
                    && parcel.AltRefPending != 0
                    && parcel.FramesTillRefresh < parcel.BufferedCount
                    && parcel.Settings.LagFrames != 0)
                {
                    parcel.AltRefIndex = (parcel.EncodeIndex + parcel.FramesTillRefresh) % parcel.Settings.LagFrames;

                    // With FilterFrames set, the source comes from AltRefSample after
                    // BuildSegmentMap, carrying the target slot's timing and sequence; otherwise
                    // the target slot is used directly.
                    if (parcel.Settings.FilterFrames > 0)
                    {
                        IvfWriter.BuildSegmentMap(parcel);

                        sample = parcel.AltRefSample;

                        sample.StartTicks = parcel.Samples[parcel.AltRefIndex].StartTicks;

                        sample.EndTicks = parcel.Samples[parcel.AltRefIndex].EndTicks;

                        sample.Sequence = parcel.Samples[parcel.AltRefIndex].Sequence;
                    }
                    else
                    {
                        sample = parcel.Samples[parcel.AltRefIndex];
                    }

                    o.FramesTillAltRef = (uint)parcel.FramesTillRefresh;

                    o.RefreshAltRef = 1;

                    o.RefreshGolden = 0;

                    o.RefreshLast = 0;

                    o.ShowFrame = 0;

                    parcel.AltRefPending = RateLimits.Off;

                    parcel.IsAltRefSource = 0;

                    parcel.NextIsAltRef = 0;
                }
                else
                {
                    // Marks whether this source is the alt-ref target, clearing AltRefIndex to -1
                    // once it is used. It then advances EncodeIndex around the ring and flags
                    // NextIsAltRef when the following slot is the target.
                    o.ShowFrame = 1;

                    if (parcel.Settings.AllowLag != 0)
                    {
                        if (parcel.EncodeIndex == parcel.AltRefIndex)
                        {
                            parcel.IsAltRefSource = 1;

                            parcel.AltRefIndex = -1;
                        }
                        else
                        {
                            parcel.IsAltRefSource = 0;
                        }

                        parcel.EncodeIndex = (parcel.EncodeIndex + 1) % parcel.Settings.LagFrames;

                        if (parcel.EncodeIndex == parcel.AltRefIndex)
                        {
                            parcel.NextIsAltRef = 1;
                        }
                        else
                        {
                            parcel.NextIsAltRef = 0;
                        }
                    }

                    parcel.BufferedCount--;
                }

                parcel.UnscaledSource = sample.Coder;

                parcel.Source = sample.Coder;

                parcel.SourceFlags = sample.Sequence;

                i = parcel.SourceStart;

                l = parcel.SourceEnd;
            }
            else
            {
                // On a first-pass flush with nothing left, RenormalizeRange runs once, guarded by
                // FirstPassDone.
                c = 0;

                if (n != 0 && parcel.Pass == 1 && parcel.FirstPassDone == 0)
                {
                    RenormalizeRange(ref parcel);

                    parcel.FirstPassDone = 1;
                }

                return -1;
            }

            b = parcel.SourceFlags;

            // adjust the frame rate from the sample times
            if (o.RefreshAltRef == 0)
            {
                // Treating 1e7 ticks as one second, the first frame takes its rate from its own
                // duration (400000 ticks gives 25 fps). Later frames blend the gap since the
                // previous start 1:7 into the current rate; e.g. 25 fps and a measured 30 gives
                // 25.625. Alt-ref frames are skipped because their timestamps belong to a frame
                // further ahead.
                if (parcel.LastTimeSeen == 0)
                {
                    timebase = 1e7 / (parcel.SourceEnd - parcel.SourceStart);

                    SetFrameRate(ref parcel, timebase);
                }
                else
                {
                    length = parcel.SourceStart - parcel.LastTimeSeen;

                    timebase = 1e7 / length;

                    SetFrameRate(ref parcel, (7d * parcel.Settings.FrameRate + timebase) / 8d);
                }

                parcel.LastTimeSeen = parcel.SourceStart;
            }

            if (parcel.Speed == 2)
            {
                ProcessSamples(ref parcel);
            }

            if (parcel == null)
            {
                return 0;
            }

            if (parcel.Speed == 2)
            {
                StreamHelpers.InitHeader(s);

                StreamHelpers.InitHeader(t);
            }

            c = 0;

            // c is zeroed before dispatch, so it holds only this frame's output size; Pass 1 goes
            // to SkipBlock, Pass 2 to UpdateBitrate, and any other value to EncodeFrame.
            Warmup();

            o.FrameType = Defaults.Inter;

            o.FrameFlags = (int)b;

            if (parcel.Pass == 1)
            {
                SkipBlock(ref parcel, ref c, d, ref b);
            }
            else if (parcel.Pass == 2)
            {
                UpdateBitrate(ref parcel, ref c, d, ref b);
            }
            else
            {
                EncodeFrame(ref parcel, ref c, d, ref b);
            }

            if (parcel.Speed == 2)
            {
                StreamHelpers.InitOffset(s);

                StreamHelpers.InitOffset(t);

                // With Speed 2, AverageEncodeTicks is a 7:1 running average, updated only when
                // FrameType is nonzero; e.g. 800 and 1600 elapsed gives 900. AverageModeTicks
                // averages half the elapsed time and ignores zero halves.
                elapsed = (uint)StreamHelpers.GetTimeoutTicks(t);

                halfElapsed = (uint)(elapsed / 2d);

                if ((int)o.FrameType != 0)
                {
                    if (parcel.AverageEncodeTicks == 0)
                    {
                        parcel.AverageEncodeTicks = (int)elapsed;
                    }
                    else
                    {
                        parcel.AverageEncodeTicks = (int)((7 * parcel.AverageEncodeTicks + (long)elapsed) >> 3);
                    }
                }

                if (halfElapsed != 0)
                {
                    if (parcel.AverageModeTicks == 0)
                    {
                        parcel.AverageModeTicks = (int)halfElapsed;
                    }
                    else
                    {
                        parcel.AverageModeTicks = (int)((7 * parcel.AverageModeTicks + (long)halfElapsed) >> 3);
                    }
                }
            }

            // Without an entropy refresh, the saved context is restored so this frame's
            // probability updates do not carry forward.
            if (o.RefreshEntropy == 0)
            {
                o.FrameContext.CopyFrom(o.SavedContext);
            }

            // a frame was written - return to the normal state
            if (c > 0)
            {
                // Once a frame has been written, the refresh flags return to the defaults for an
                // ordinary inter frame.
                o.RefreshEntropy = 1;

                o.RefreshAltRef = 0;

                o.RefreshGolden = 0;

                o.RefreshLast = 1;

                o.FrameType = Defaults.Inter;
            }

            parcel.ReadyForFrame = 1;

            StreamHelpers.InitOffset(w);

            // CompressTicks accumulates the time spent in the whole call, and ReleaseState runs
            // only for shown frames outside the first pass when ReportQuality is set.
            parcel.CompressTicks += (uint)StreamHelpers.GetTimeoutTicks(w);

            if (parcel.ReportQuality != 0 && parcel.Pass != 1 && o.ShowFrame != 0)
            {
                ReleaseState(ref parcel);
            }

            return 0;
        }

        public static int ReadHeader(ref int a, EventHub b, int c, int d, int f)
        {
            return 0;
        }

        public static int ParseFrame(ref int a, ref byte b, uint c, uint d, int[] f, int[] i, uint[] l)
        {
            return 0;
        }

        public static int SkipBytes(ref int a, ref byte b, uint c, uint d)
        {
            return 0;
        }

        public static int ClearFlags(ref int a, FlagSet b, FlagSet c)
        {
            return 0;
        }

        public static int ResetState(ref int a)
        {
            return 0;
        }

        public static int GetStatus(ref int a)
        {
            return 0;
        }
    }
}
