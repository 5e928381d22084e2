/*
 * Sends encoder settings and sample counters, field by field, to header routines. It also copies
 * the same fields into a configuration snapshot, checks incoming planar image layouts against the
 * track, sets up per-plane bit writers, and picks a mode number for a frame from its duration and
 * deadline. WriteSample checks the frame's width, height and lag frames against the track, then
 * hands off to WriteHeader with the frame's own counters. Most methods run as a loop over an
 * integer state with a switch, where some transitions are literal and others are read from shared
 * static tables, so the order of the cases in the source is not the order in which they run.
 * Several failure paths assign frame.Data before returning Failure.
 */
namespace Codec
{
    internal static partial class ResidueDecoder
    {
        /// <summary>
        /// Sends the settings fields and then the counters fields through the header routines in
        /// pairs, derives a block count from the frame size, and tests the first option value
        /// against that count's bit length. It returns Success only from state 1, which is reached
        /// when frame.Data[0] equals 45, and Failure from state 26.
        /// </summary>
        public static HeaderInfo WriteHeader(MediaFrame frame, EncoderSettings settings, SampleCounters counters)
        {
            // mbColumns and mbRows are filled in state 31 and multiplied in state 22. If control
            // reaches state 19 without passing through state 31, both stay zero and so does their
            // product.
            int mbColumns = 0, mbRows = 0, bits = 0;
            // Execution starts at state 6. Every case sets state and breaks back to the switch, so
            // the loop ends only through a return.
            int state = 6;

            while (true)
            {
                switch (state)
                {
                    case 6:
                        // frame.Data is replaced before any field is handled, so the check of
                        // frame.Data[0] in state 14 sees this value unless a later call replaces
                        // it.
                        frame.Data = BandTables.ႷႰ(ႼႷ.Ⴈ(10L, 5, 2114967704));
                        ReadHeaderAtOffset(frame, settings.Width, 2, 16384);
                        // The next state is a shared static table entry minus a constant, so which
                        // case follows depends on that table's contents. The same holds for every
                        // transition written this way below.
                        state = GarriTor.Rtsp.SessionInformation.Ⴄ[267] - 24495;
                        break;

                    case 10:
                        // Height gets the same 2 and 16384 arguments as Width. The Denominator is
                        // handled here, one step before state 7 passes the Numerator.
                        ReadHeaderAtOffset(frame, settings.Height, 2, 16384);
                        ReadHeaderAtOffset(frame, settings.TimeBase.Denominator, 1, 1000000000);
                        state = 7;
                        break;

                    case 7:
                        // The Numerator's last argument is the Denominator itself, so its handling
                        // depends on the value sent one step earlier. For example, a 1001/30000
                        // time base passes 1001 with 1 and 30000.
                        ReadHeaderAtOffset(frame, settings.TimeBase.Numerator, 1, (int)settings.TimeBase.Denominator);
                        state = GarriTor.Rtsp.EosReason.Ⴗ[166] - 45950;
                        break;

                    case 16:
                        // ReadDateHeader takes one numeric argument besides the value, for example
                        // 3 for Profile and 63 for both quality levels.
                        ReadDateHeader(frame, settings.Profile, 3);
                        ReadDateHeader(frame, settings.QualityLevel, 63);
                        state = VisualEntry.Table[359] - 17440;
                        break;

                    case 25:
                        ReadDateHeader(frame, settings.MinQualityLevel, 63);
                        ReadDateHeader(frame, settings.Threads, 64);
                        state = 15;
                        break;

                    // State 21 only continues to state 15. No literal transition here leads to it.
                    case 21:
                        state = 15;
                        break;

                    case 15:
                        ReadDateHeader(frame, settings.LagFrames, 25);
                        // Enum fields are cast to uint and passed with 0 and a small upper number:
                        // 1 for ResizeMode and Mode, 2 for RateMode.
                        ReadHeaderAtOffset(frame, (uint)settings.ResizeMode, 0, 1);
                        state = VisualEntry.Table[203] - 47991;
                        break;

                    case 12:
                        ReadDateHeader(frame, settings.ResizeUpThreshold, 100);
                        ReadDateHeader(frame, settings.ResizeDownThreshold, 100);
                        state = 23;
                        break;

                    case 23:
                        ReadHeaderAtOffset(frame, (uint)settings.Mode, 0, 1);
                        // Resilience goes through ReadSessionHeader, the same routine that state 5
                        // uses for counters.Total.
                        ReadSessionHeader(frame, settings.Resilience);
                        state = 17;
                        break;

                    case 17:
                        ReadDateHeader(frame, settings.DropFrameThreshold, 100);
                        ReadDateHeader(frame, settings.KeyFrameInterval, 100);
                        state = 13;
                        break;

                    case 13:
                        ReadDateHeader(frame, settings.FrameRate, 100);
                        ReadHeaderAtOffset(frame, (uint)settings.RateMode, 0, 2);
                        state = 3;
                        break;

                    case 3:
                        // Splits on whether Mode's numeric value is zero. The two outcomes lead to
                        // different table-derived states.
                        if ((int)settings.Mode == 0)
                        { state = GarriTor.Rtsp.ParserHelper.ႭႣ[297] - 63755; }
                        else
                        { state = GarriTor.Rtsp.EosReason.Ⴗ[131] - 7904; }
                        break;

                    case 11:
                        // Equal MinimumInterval and Timeout take a table-derived branch. Otherwise
                        // state 28 tests MinimumInterval against zero.
                        if (settings.MinimumInterval == settings.Timeout)
                        { state = GarriTor.Rtsp.SessionInformation.Ⴄ[135] - 48956; }
                        else
                        { state = 28; }
                        break;

                    case 28:
                        // MinimumInterval is unsigned, so this holds only when it is exactly 0. A
                        // value of 0 takes the first branch and 1 takes the second.
                        if (settings.MinimumInterval <= 0u)
                        { state = GarriTor.Rtsp.BaseHeader.ႠႠ[247] - GarriTor.Rtsp.BaseHeader.ႠႠ[103]; }
                        else
                        { state = TextBox.Separators[133] - 31641; }
                        break;

                    case 24:
                        SetHeaderValue(frame, ႳႣ.ႷႳ.Ⴍ(3, null, 829376841, null));
                        state = StateBlock.DefaultWords[287] - 5877;
                        break;

                    case 5:
                        // Counters fields start here. Within the literal links (state 9 into 4,
                        // and 20 into 8) their order is fixed; the rest depends on table-derived
                        // states.
                        ReadSessionHeader(frame, counters.Total);
                        ReadHeaderAtOffset(frame, (uint)counters.Rates, 0, 2);
                        state = GarriTor.MP4Toolkit.ESDBox.ႰႳ[106] - 30101;
                        break;

                    case 9:
                        // Samples is the only value passed with a negative first argument, -16,
                        // paired with 16.
                        ReadHeaderAtOffset(frame, counters.Samples, -16, 16);
                        ReadDateHeader(frame, counters.Sum, 6);
                        state = 4;
                        break;

                    case 4:
                        ReadHeaderAtOffset(frame, counters.First, 0, 3);
                        ReadDateHeader(frame, counters.Minimum, 7);
                        state = GarriTor.Rtsp.Scale.ႤႥ[95] - 39520;
                        break;

                    case 32:
                        ReadHeaderAtOffset(frame, counters.Last, 0, 15);
                        ReadDateHeader(frame, counters.Low, 6);
                        state = GarriTor.Rtsp.EosReason.Ⴗ[378] - 26097;
                        break;

                    case 20:
                        ReadHeaderAtOffset(frame, counters.High, 1, 3);
                        state = 8;
                        break;

                    case 8:
                        // Constrained rate mode picks a different table-derived state from every
                        // other rate mode.
                        if (settings.RateMode == FrameKind.Constrained)
                        { state = GarriTor.Rtsp.BaseHeader.ႠႠ[287] - 6; }
                        else
                        { state = GarriTor.Rtsp.ParserHelper.ႭႣ[154] - 20712; }
                        break;

                    case 31:
                        CoefficientTables.ႤႼ[27] = CoefficientTables.ႤႼ[27] * CoefficientTables.ႤႼ[220] & 218;
                        // Rounds Height up to whole 16-unit blocks: 480 gives (480+15)/16 = 30,
                        // and 481 gives 31.
                        mbColumns = (int)((settings.Height + 15u) / 16u);
                        // Width 640 gives (640+15)/16 = 40, so a 640x480 frame yields 40*30 = 1200
                        // in state 22.
                        mbRows = (int)((settings.Width + 15u) / 16u);
                        state = 22;
                        break;

                    case 19:
                    case 22:
                        // The block product is computed as int and cast to uint for GetBitLength.
                        // The resulting bits value is the divisor in state 0 and the scale in
                        // state 27.
                        bits = GetBitLength((uint)(mbColumns * mbRows));
                        state = 2;
                        break;

                    case 2:
                        // Options.Count is compared with null, so it is nullable. With no value,
                        // state 33 calls SetHeaderValue and leaves through a table-derived state,
                        // skipping both option checks.
                        if (settings.Options.Count != null)
                        { state = 0; }
                        else
                        { state = 33; }
                        break;

                    case 33:
                        SetHeaderValue(frame, GarriTor.Rtp.Jitter.InterArrivalJitter.Ⴅ(typeof(GarriTor.Dash.Schema.AdaptationSetType), 1172515864, 4L, 6));
                        state = StreamState2.Lookup[223] - 16087;
                        break;

                    case 0:
                        // Values[0] must be a multiple of bits: with bits = 8, 24 passes and 23
                        // goes to state 29. If bits is zero, the modulo throws
                        // DivideByZeroException.
                        if (settings.Options.Values[0] % bits == 0)
                        { state = GarriTor.Rtsp.EosReason.Ⴗ[392] - 62763; }
                        else
                        { state = 29; }
                        break;

                    case 29:
                        // After this call state 27 still runs, so one option value can fail both
                        // the multiple test and the size test.
                        SetHeaderValue(frame, ႳႣ.ႷႳ.Ⴍ(1, null, 829376899, null));
                        state = 27;
                        break;

                    case 27:
                        // Values[0] must be at least twice bits: with bits = 8, 16 goes on to
                        // state 14 and 15 goes to state 30.
                        if (settings.Options.Values[0] >= 2 * bits)
                        { state = 14; }
                        else
                        { state = 30; }
                        break;

                    case 30:
                        SetHeaderValue(frame, ႳႣ.ႷႳ.Ⴍ(0, null, 829376973, null));
                        // This transition uses the raw table entry with no constant subtracted.
                        state = GarriTor.Rtsp.BaseHeader.ႠႠ[28];
                        break;

                    case 14:
                        // The final result depends only on frame.Data[0]: 45 returns Success and
                        // anything else returns Failure. A null or empty Data throws here instead.
                        if (frame.Data[0] != 45)
                        { state = 26; }
                        else
                        { state = 1; }
                        break;

                    case 1:
                        return HeaderInfo.Success;

                    case 26:
                        return HeaderInfo.Failure;

                    default:
                        // Any state value without its own case is brought back into the machine
                        // through a table-derived value.
                        state = TextBox.Separators[134] - 44309;
                        break;
                }
            }
        }

        /// <summary>
        /// Copies settings and counters into snapshot one field at a time, deriving Scale, Gain,
        /// Mode, Level, Padding, Quality and Offset along the way. Its only return is Success from
        /// state 22.
        /// </summary>
        internal static HeaderInfo CopyFrameInfo(ConfigSnapshot snapshot, EncoderSettings settings, SampleCounters counters)
        {
            int state = 0;

            while (true)
            {
                switch (state)
                {
                    case 0:
                        snapshot.Span = (int)settings.Threads;
                        snapshot.Width = (int)settings.Profile;
                        snapshot.Height = (int)settings.Width;
                        state = StateBlock.DefaultWords[315] - 63927;
                        break;

                    case 18:
                        snapshot.Depths = (int)settings.Height;
                        // Scale is Denominator over Numerator in double, so a 1001/30000 time base
                        // gives about 29.97. A zero Numerator gives infinity, or NaN when both are
                        // zero, rather than throwing.
                        snapshot.Scale = (double)settings.TimeBase.Denominator / (double)settings.TimeBase.Numerator;
                        state = 24;
                        break;

                    case 24:
                        // Infinity counts as above 180, while NaN fails the comparison and takes
                        // the second branch.
                        if (snapshot.Scale > 180d)
                        { state = TextBox.Separators[83] - 32438; }
                        else
                        { state = TextBox.Separators[57] - 14629; }
                        break;

                    case 6:
                        // Whichever branch leads here replaces Scale with a fixed 30.
                        snapshot.Scale = 30d;
                        state = TextBox.Separators[199] - 19182;
                        break;

                    case 14:
                        snapshot.Floor = (int)settings.Pass;
                        // Variable goes to state 21, which sets Gain 2. Constant and Constrained
                        // use table-derived states, and states 27 and 15 set Gain 3 and 5. Any
                        // other RateMode passes through state 9.
                        switch (settings.RateMode)
                        {
                            case FrameKind.Variable: state = 21; break;
                            case FrameKind.Constant: state = VisualEntry.Table[370] - 18828; break;
                            case FrameKind.Constrained: state = GarriTor.Rtsp.EosReason.Ⴗ[180] - 41957; break;
                            default: state = 9; break;
                        }
                        break;

                    case 9:
                        state = GarriTor.Rtsp.EosReason.Ⴗ[89] - 18398;
                        break;

                    case 21:
                        snapshot.Gain = 2;
                        state = GarriTor.Rtsp.Scale.ႤႥ[65] - 56999;
                        break;

                    case 27:
                        snapshot.Gain = 3;
                        state = 26;
                        break;

                    case 15:
                        snapshot.Gain = 5;
                        state = 26;
                        break;

                    case 26:
                        // Constant rate mode clears both Mode and Level. Other modes take them
                        // from LagFrames: 25 gives Mode 1 and Level 25, and 0 gives Mode 0 and
                        // Level 0.
                        if (settings.RateMode == FrameKind.Constant)
                        { state = 20; }
                        else
                        { state = 17; }
                        break;

                    case 20:
                        snapshot.Mode = 0;
                        snapshot.Level = 0;
                        state = 19;
                        break;

                    case 17:
                        snapshot.Mode = settings.LagFrames > 0u ? 1 : 0;
                        state = 25;
                        break;

                    case 25:
                        snapshot.Level = (int)settings.LagFrames;
                        state = 19;
                        break;

                    case 19:
                        // Padding flags a nonzero DropFrameThreshold while Margin keeps the raw
                        // value, so a threshold of 30 gives Padding 1 and Margin 30.
                        snapshot.Padding = settings.DropFrameThreshold > 0u ? 1 : 0;
                        snapshot.Margin = (int)settings.DropFrameThreshold;
                        snapshot.Retries = (int)settings.Resilience;
                        snapshot.Interval = (int)settings.KeyFrameInterval;
                        state = 1;
                        break;

                    case 1:
                        snapshot.Buffering = (int)settings.FrameRate;
                        // ResizeMode 0 sets Quality to 1 in state 3. A nonzero value goes to state
                        // 8, where Enabled sets Quality to 0 and other values take a table-derived
                        // state.
                        if ((int)settings.ResizeMode != 0)
                        { state = 8; }
                        else
                        { state = 3; }
                        break;

                    case 3:
                        snapshot.Quality = 1;
                        state = GarriTor.Rtsp.BaseHeader.ႠႠ[134];
                        break;

                    case 8:
                        if (settings.ResizeMode == ChannelKind2.Enabled)
                        { state = 12; }
                        else
                        { state = GarriTor.Rtsp.SessionInformation.Ⴄ[30] - 24065; }
                        break;

                    case 12:
                        snapshot.Quality = 0;
                        state = GarriTor.Decoder.VorbisDecoder.ႤႭ[171] - 49971;
                        break;

                    case 13:
                        snapshot.Left = (int)settings.Bitrate;
                        snapshot.Timeout = (int)settings.QualityLevel;
                        snapshot.Delay = (int)settings.MinQualityLevel;
                        state = 28;
                        break;

                    case 28:
                        // Step is set to -1 whenever this state runs, regardless of the settings.
                        snapshot.Step = -1;
                        snapshot.Threshold = (int)settings.ResizeUpThreshold;
                        snapshot.Window = (int)settings.BufferSize;
                        state = GarriTor.Decoder.VorbisDecoder.ႤႭ[177] - 46533;
                        break;

                    case 7:
                        snapshot.Ratio = (int)settings.InitialBufferSize;
                        snapshot.Limit = (int)settings.OptimalBufferSize;
                        snapshot.Alignment = (int)settings.ResizeDownThreshold;
                        state = 4;
                        break;

                    case 4:
                        snapshot.Priority = (int)settings.BiasPercent;
                        snapshot.Weight = (int)settings.MinSectionPercent;
                        // Offset is 1 only when Mode is Automatic and MinimumInterval differs from
                        // Timeout. Automatic with 5 and 10 gives 1; Automatic with 10 and 10 gives
                        // 0. WriteHeader's state 11 compares the same pair.
                        if (settings.Mode == MarkerKind.Automatic && settings.MinimumInterval != settings.Timeout)
                        { snapshot.Offset = 1; }
                        else
                        { snapshot.Offset = 0; }
                        state = 11;
                        break;

                    case 11:
                        snapshot.Bias = (int)settings.Timeout;
                        snapshot.Bottom = counters.Samples;
                        snapshot.Cap = (int)counters.Maximum;
                        state = 10;
                        break;

                    case 10:
                        state = GarriTor.MP4Toolkit.ESDBox.ႰႳ[96] - 40571;
                        break;

                    case 16:
                        snapshot.Phase = (int)counters.Total;
                        snapshot.Top = (int)counters.Sum;
                        snapshot.Right = (int)counters.Minimum;
                        state = GarriTor.Rtsp.SessionInformation.Ⴄ[40] - 34891;
                        break;

                    case 5:
                        snapshot.Extent = (int)counters.First;
                        snapshot.Timing = settings.Options;
                        snapshot.Chain = counters.Chain;
                        state = GarriTor.Rtsp.SessionInformation.Ⴄ[272] - 17064;
                        break;

                    case 2:
                        snapshot.Ceiling = (int)counters.Last;
                        snapshot.Score = (int)counters.Low;
                        snapshot.Rank = (int)counters.High;
                        state = 22;
                        break;

                    case 22:
                        // This is the method's only exit, so it never reports Failure.
                        return HeaderInfo.Success;

                    default:
                        state = VisualEntry.Table[380] - 40728;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns source.Result unchanged. When that result is nonzero, it first stores
        /// source.Message in frame.Data, or null when source.Count is 0.
        /// </summary>
        internal static HeaderInfo ResetSource(MediaFrame frame, MarkerType source)
        {
            HeaderInfo result = HeaderInfo.Success;
            int state = 6;

            while (true)
            {
                switch (state)
                {
                    // States 1 and 5 reset result to Success and return to state 6, which reads
                    // source.Result again.
                    case 1:
                    case 5:
                        result = HeaderInfo.Success;
                        state = 6;
                        break;

                    case 6:
                        result = source.Result;
                        // A zero result leaves through a table-derived state and does not touch
                        // frame.Data here.
                        if ((int)result == 0)
                        {
                            char seed = GarriTor.Rtsp.Scale.ႤႥ[64];
                            GarriTor.Rtsp.SessionInformation.Ⴄ[246] = (char)(((uint)GarriTor.Rtsp.SessionInformation.Ⴄ[246] ^ (uint)TextBox.Separators[296]) & 19u);
                            state = seed - 48444;
                        }
                        else
                        { state = 0; }
                        break;

                    case 0:
                        // A Count of 0 clears Data to null even when Message is set.
                        frame.Data = source.Count != 0 ? source.Message : null;
                        state = 4;
                        break;

                    case 4:
                        return result;

                    default:
                        state = StateBlock.DefaultWords[257] - 1221;
                        break;
                }
            }
        }

        /// <summary>
        /// Accepts the planar frame only for certain layouts and only when its dimensions match the
        /// track. A height mismatch sets frame.Data before returning Failure.
        /// </summary>
        internal static HeaderInfo MapChannelConfig(MediaFrame frame, PlanarFrame planes)
        {
            ChannelLayout layout = planes.Layout;
            int state = 0;

            while (true)
            {
                switch (state)
                {
                    case 0:
                    case 6:
                        layout = planes.Layout;
                        state = 3;
                        break;

                    case 3:
                        // Yuv420 and Nv12 go to the size check in state 1, and Iyuv and Nv21 go to
                        // state 2. Yv12 and Yv12Planar use table-derived states. Any other layout
                        // falls from the first switch to the second and then to a table-derived
                        // state.
                        switch (layout)
                        {
                            case ChannelLayout.Yuv420: state = 1; break;
                            case ChannelLayout.Iyuv: state = 2; break;
                            case ChannelLayout.Yv12: state = VisualEntry.Table[31] - 2070; break;
                            default: state = 9; break;
                        }
                        break;

                    case 9:
                        switch (layout)
                        {
                            case ChannelLayout.Nv12: state = 1; break;
                            case ChannelLayout.Nv21: state = 2; break;
                            case ChannelLayout.Yv12Planar: state = TextBox.Separators[207] - 43456; break;
                            default: state = GarriTor.Decoder.VorbisDecoder.ႤႭ[216] - 58170; break;
                        }
                        break;

                    case 2:
                        frame.Data = BandTables.ႷႰ(ႥႠ.Ⴓ(1105746265, 8, typeof(ResidueTables), null));
                        state = GarriTor.Rtsp.SessionInformation.Ⴄ[138] - 47901;
                        break;

                    case 10:
                    case 11:
                        // States 10 and 11 return Failure without assigning frame.Data.
                        return HeaderInfo.Failure;

                    case 1:
                        // Stride must equal the track width: a 640-wide track with Stride 704 goes
                        // to a table-derived state instead of the height check.
                        if (planes.Stride == frame.Track.Width)
                        { state = 4; }
                        else
                        { state = GarriTor.Rtsp.SessionInformation.Ⴄ[185] - 14957; }
                        break;

                    case 4:
                        // A Count that differs from the track height goes to state 5, which sets
                        // frame.Data and returns Failure.
                        if (planes.Count == frame.Track.Height)
                        { state = GarriTor.Rtsp.ParserHelper.ႭႣ[60] - 57074; }
                        else
                        { state = 5; }
                        break;

                    case 5:
                        frame.Data = BandTables.ႷႰ(GarriTor.MP4Toolkit.SLConfigDescriptor.Ⴐ(1875774163, 6, null));
                        return HeaderInfo.Failure;

                    case 7:
                        return HeaderInfo.Success;

                    default:
                        state = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Checks that the settings still match the track: Width, then Height, then LagFrames no
        /// greater than the track's. On a full match it returns whatever WriteHeader returns for
        /// the frame's own counters.
        /// </summary>
        internal static HeaderInfo WriteSample(MediaFrame frame, EncoderSettings settings)
        {
            HeaderInfo result = HeaderInfo.Success;
            int state = 9;

            while (true)
            {
                switch (state)
                {
                    case 9:
                        result = HeaderInfo.Success;
                        // A width mismatch takes a table-derived state, and so does a height
                        // mismatch in state 6 or 10.
                        if (settings.Width == frame.Track.Width)
                        { state = GarriTor.Rtsp.BaseHeader.ႠႠ[21] - 34; }
                        else
                        { state = GarriTor.MP4Toolkit.ESDBox.ႰႳ[124] - 8669; }
                        break;

                    case 6:
                    case 10:
                        if (settings.Height == frame.Track.Height)
                        { state = 3; }
                        else
                        { state = TextBox.Separators[100] - 38173; }
                        break;

                    case 8:
                        frame.Data = BandTables.ႷႰ(GarriTor.MP4Toolkit.SLConfigDescriptor.Ⴐ(1875773977, 4, null));
                        return HeaderInfo.Failure;

                    case 3:
                        // Settings LagFrames 10 against track 25 passes on to WriteHeader; 30
                        // against 25 does not.
                        if (settings.LagFrames <= frame.Track.LagFrames)
                        { state = 5; }
                        else
                        { state = GarriTor.MP4Toolkit.ESDBox.ႰႳ[12] - 1755; }
                        break;

                    case 7:
                        // State 7 sets frame.Data and then state 4 returns Failure.
                        frame.Data = BandTables.ႷႰ(Cursor.Ⴄ(typeof(SliceState.ႥႤ), 7, typeof(BitReader), 512648237));
                        state = 4;
                        break;

                    case 4:
                        return HeaderInfo.Failure;

                    case 2:
                    case 5:
                        return WriteHeader(frame, settings, frame.Counters);

                    case 0:
                        // State 0 returns result, which state 9 has set to Success.
                        return result;

                    default:
                        state = 9;
                        break;
                }
            }
        }

        /// <summary>
        /// Each of these three methods returns Success without reading its arguments.
        /// </summary>
        internal static HeaderInfo SkipEntry(MediaFrame frame, int index, byte[] data)
        {
            return HeaderInfo.Success;
        }

        internal static HeaderInfo SkipPayload(MediaFrame frame, int index, byte[] data)
        {
            return HeaderInfo.Success;
        }

        internal static HeaderInfo Ignore(MediaFrame frame)
        {
            return HeaderInfo.Success;
        }

        /// <summary>
        /// Builds one BitWriter per plane over the shared planes.Output buffer, each starting at
        /// that plane's offset. It then records luma and chroma sizes, strides, border and flip on
        /// the slice, and returns Success from state 5.
        /// </summary>
        internal static HeaderInfo ComputeStreamLayout(PlanarFrame planes, SliceState slice)
        {
            int state = 8;

            while (true)
            {
                switch (state)
                {
                    case 8:
                        // The Y, U and V writers share one output buffer and differ only in the
                        // start offset taken from planes.Offsets.
                        slice.YPlane = new BitWriter(planes.Output, planes.Offsets[(int)CodecLimits.PlaneY]);
                        state = 6;
                        break;

                    case 6:
                        slice.UPlane = new BitWriter(planes.Output, planes.Offsets[(int)CodecLimits.PlaneU]);
                        slice.VPlane = new BitWriter(planes.Output, planes.Offsets[(int)CodecLimits.PlaneV]);
                        state = GarriTor.MP4Toolkit.ESDBox.ႰႳ[57] - 21691;
                        break;

                    case 4:
                        slice.LumaWidth = (int)planes.Stride;
                        slice.LumaHeight = (int)planes.Count;
                        // Chroma sizes are the luma sizes halved and rounded up: width 640 gives
                        // 320, and 641 gives (1+641)/2 = 321.
                        slice.ChromaWidth = (1 + slice.LumaWidth) / 2;
                        state = 0;
                        break;

                    case 0:
                        slice.ChromaHeight = (1 + slice.LumaHeight) / 2;
                        slice.LumaStride = planes.Steps[(int)CodecLimits.PlaneY];
                        state = 1;
                        break;

                    case 2:
                    case 3:
                        state = 1;
                        break;

                    case 1:
                    case 9:
                        // ChromaStride comes from the U plane's step; the V plane's step is not
                        // read.
                        slice.ChromaStride = planes.Steps[(int)CodecLimits.PlaneU];
                        // Border is half the gap between the luma step and AlignedSize, computed
                        // in long. A step of 704 with AlignedSize 640 gives 32, an odd gap of 65
                        // truncates to 32, and a step smaller than AlignedSize gives a negative
                        // border.
                        slice.Border = (int)((planes.Steps[(int)CodecLimits.PlaneY] - (long)planes.AlignedSize) / 2L);
                        state = 5;
                        break;

                    case 5:
                        ChannelLayout layout = planes.Layout;
                        GarriTor.MP4Toolkit.ESDBox.ႰႳ[197] = (GarriTor.MP4Toolkit.ESDBox.ႰႳ[197] ^ GarriTor.MP4Toolkit.ESDBox.ႰႳ[188]) & 230;
                        // Only I420Planar and Yv12Planar are marked Flipped; every other layout
                        // gets None.
                        if (layout == ChannelLayout.I420Planar || planes.Layout == ChannelLayout.Yv12Planar)
                        { slice.Flip = ChannelFlag.Flipped; }
                        else
                        { slice.Flip = ChannelFlag.None; }
                        return HeaderInfo.Success;

                    default:
                        state = TextBox.Separators[261] - 20150;
                        break;
                }
            }
        }

        /// <summary>
        /// Picks a mode number from how the frame's duration in microseconds compares with the
        /// deadline, the frame's Rate and the track's RateMode. If the mode differs from
        /// frame.Config.Gain, it stores the mode there and calls ProcessPacket.
        /// </summary>
        internal static void WriteTimestamp(MediaFrame frame, uint duration, uint deadline)
        {
            uint mode = 0;
            ulong durationMicroseconds = 0;
            // State 14 has no case, so the first pass runs the default, which computes
            // durationMicroseconds and moves to state 10.
            int state = 14;

            while (true)
            {
                switch (state)
                {
                    case 10:
                        // A deadline beyond the duration gives mode 1 in state 13, otherwise mode
                        // 0 in state 12. For example, 100000 µs against a deadline of 200000 gives
                        // 1, and against 100000 gives 0.
                        if (deadline > durationMicroseconds)
                        { state = 13; }
                        else
                        { state = 12; }
                        break;

                    case 12:
                    case 13:
                        mode = state == 13 ? 1u : 0u;
                        // Rate 0 overrides the mode with 2 in state 8. Rates 1 and 2 use
                        // table-derived states, and any other value reaches state 15.
                        switch (frame.Rate)
                        {
                            case 0: state = 8; break;
                            case 1: state = StateBlock.DefaultWords[366] - 62576; break;
                            case 2: state = GarriTor.Rtsp.BaseHeader.ႠႠ[3] - 10; break;
                            default: state = 15; break;
                        }
                        break;

                    case 6:
                    case 15:
                        state = GarriTor.Rtsp.EosReason.Ⴗ[388] - 37649;
                        break;

                    case 8:
                        mode = 2;
                        int scratch = BitReader.ScratchInts[126];
                        GarriTor.Rtsp.Scale.ႤႥ[178] = (char)(((uint)GarriTor.Rtsp.Scale.ႤႥ[178] | (uint)GarriTor.Rtsp.Scale.ႤႥ[246]) & 230u);
                        state = scratch - 64854;
                        break;

                    case 3:
                        mode = 1;
                        state = 1;
                        break;

                    case 19:
                        mode = 0;
                        state = GarriTor.Rtsp.EosReason.Ⴗ[341] - 34676;
                        break;

                    case 1:
                        // Constant rate mode forces mode 3. Constrained goes on to state 5, which
                        // branches on whether mode is 2. Other rate modes keep the current mode
                        // for the comparison in state 16.
                        if (frame.Track.RateMode == FrameKind.Constant)
                        { state = 2; }
                        else
                        { state = 11; }
                        break;

                    case 2:
                        mode = 3;
                        state = 16;
                        break;

                    case 11:
                        if (frame.Track.RateMode == FrameKind.Constrained)
                        { state = 5; }
                        else
                        { state = 16; }
                        break;

                    case 5:
                        if (mode == 2u)
                        { state = VisualEntry.Table[98] - 48938; }
                        else
                        { state = StateBlock.DefaultWords[287] - 5865; }
                        break;

                    case 17:
                        mode = 4;
                        state = TextBox.Separators[175] - 31623;
                        break;

                    case 9:
                        mode = 5;
                        state = TextBox.Separators[175] - 31623;
                        break;

                    case 16:
                        // When Gain already equals mode, the method returns at state 4 with
                        // nothing changed.
                        if (frame.Config.Gain == mode)
                        { state = 4; }
                        else
                        { state = GarriTor.Rtsp.EosReason.Ⴗ[126] - 20141; }
                        break;

                    case 18:
                        // Gain is updated before the call so ProcessPacket sees the new mode.
                        // frame.Header is passed by ref, so the call can reassign it.
                        frame.Config.Gain = (int)mode;
                        ProcessPacket(ref frame.Header, frame.Config);
                        return;

                    case 0:
                    case 4:
                    case 7:
                        return;

                    default:
                        mode = 2;
                        // Multiplying before dividing keeps the fraction: duration 3 with time
                        // base 1/30 gives 3*1000000*1/30 = 100000, where dividing first would give
                        // 0. The division truncates, and a zero Denominator throws
                        // DivideByZeroException.
                        durationMicroseconds = duration * 1000000ul * frame.Track.TimeBase.Numerator / frame.Track.TimeBase.Denominator;
                        state = 10;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the pool's head slot to position 0, index 0 and a capacity of 64.
        /// </summary>
        internal static void ResetState(SlotPool pool)
        {
            pool.Slots.Head.Position = 0u;
            pool.Slots.Head.Index = 0;
            pool.Slots.Head.Capacity = 64u;
            GarriTor.Rtsp.Scale.ႤႥ[73] = (char)((uint)GarriTor.Rtsp.Scale.ႤႥ[73] + (uint)GarriTor.Rtsp.Scale.ႤႥ[270] & 28u);
        }
    }
}
