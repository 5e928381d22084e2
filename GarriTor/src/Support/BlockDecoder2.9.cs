namespace Support
{
    using global::Support;
    using System;
    using GarriTor.MP4Toolkit;
    using GarriTor.Network;
    using GarriTor.Rtsp;

    internal static partial class BlockDecoder2
    {
        /// <summary>
        /// This method has an empty body, so calling it changes no state.
        /// </summary>
        public static void ReserveBuffer(int videoNumber)
        {
        }

        /// <summary>
        /// Builds a fresh DecoderState from the session. Each case sets m to the next state. Some
        /// of those values are read from the shared tables, so the order of steps is fixed by those
        /// entries as well as by the literal numbers.
        /// </summary>
        public static DecoderState BuildState(SessionState earg)
        {
            // xvid stays null until case 56 runs. Every later case dereferences it, so case 56
            // must always be the first real step.
            DecoderState xvid = null;
            // module keeps the same Config object that xvid holds. Later steps cast it to
            // DecoderState3, so Config must be that type at run time.
            object module = null;
            int i = 0;
            int count = 0;
            int shift;
            char[] locationChars = GarriTor.MP4Toolkit.DataEntryUrlBox.LocationChars;
            char[] portChars = GarriTor.Network.UPnpPortMap.PortChars;
            char[] scratchChars = GarriTor.MP4Toolkit.ChunkLargeOffsetBox.ScratchChars;
            char[] urlTable = UrlBox.UrlTable;
            char[] chunkTable = GarriTor.MP4Toolkit.RootBox.ChunkTable;
            int[] lookup = GarriTor.MP4Toolkit.VisualSampleEntry.Lookup;
            byte[] values = ByteTables.Values;
            int[] trackLookup = TrackFlagsReader.LookupTable;
            byte[] codes = global::Support.BitCodes.ByteTables.Codes;
            char[] chars = global::Support.CharTables.Chars;
            byte[] headerBytes = GarriTor.Rtsp.ResponseHeader.HeaderBytes;
            byte[] scratchBuffer = GarriTor.MP4Toolkit.SyncSampleBox.ScratchBuffer;
            char[] acceptChars = GarriTor.Rtsp.Accept.AcceptChars;
            // The loop starts at 56. Any value without a case falls into default, which goes back
            // to 56 and starts a new DecoderState.
            int m = 56;

            for (;;)
            {
                switch (m)
                {
                    default:
                        {
                            m = 56;
                            break;
                        }

                    case 56:
                        {
                            xvid = new DecoderState();
                            // A newly constructed object is never null, so the true branch is the
                            // one that runs.
                            m = xvid != null ? portChars[81] - 28410 : locationChars[198] - 17452;
                            break;
                        }

                    case 54:
                        {
                            // Returning null here gives callers a result they must check before
                            // use.
                            return null;
                        }

                    case 52:
                        {
                            module = xvid.Config;
                            // Header.Flag stays 1 while the state is being built. Case 22 clears
                            // it just before the method returns.
                            xvid.Config.Header.Flag = 1;
                            // This runs after Flag is set, so Initialize sees Config in its
                            // building state.
                            global::Support.BlockMath.Initialize(xvid.Config);
                            m = 61;
                            break;
                        }

                    case 61:
                        {
                            InitBuffers(xvid);
                            ApplySessionState(xvid, earg);
                            // Copies SampleSizes into the new SampleBuffer. ApplySessionState has
                            // already run, so Session is set before the cases below read
                            // Session.Eta, Stride and Bias.
                            StringValueElement.CopyArray<System.Array, System.Array>(SampleSizes, xvid.SampleBuffer, SampleSizes.Length, 759, 760);
                            m = scratchChars[551] - 25233;
                            break;
                        }

                    case 71:
                        {
                            // The counters are zeroed after ApplySessionState. A value the session
                            // wrote to these fields does not survive.
                            xvid.Config.Checksum = 0u;
                            xvid.FrameCount = 0;
                            xvid.FrameIndex = 0;
                            m = 51;
                            break;
                        }

                    case 51:
                        {
                            xvid.Quality = 0;
                            xvid.QualityMode = 0;
                            xvid.QualityFlags = 0;
                            // LumaBias and ChromaBias both start at 128, the midpoint of a byte
                            // range.
                            xvid.LumaBias = 128;
                            m = 40;
                            break;
                        }

                    case 40:
                        {
                            xvid.ChromaBias = 128;
                            m = 64;
                            break;
                        }

                    case 64:
                        {
                            xvid.MaxLevel = 63;
                            // All four PlaneFlags entries are set to 1 across this case and cases
                            // 45 and 2, so PlaneFlags needs at least four slots.
                            xvid.PlaneFlags[0] = 1;
                            m = urlTable[106] - 7481;
                            break;
                        }

                    case 45:
                        {
                            xvid.PlaneFlags[1] = 1;
                            xvid.PlaneFlags[2] = 1;
                            m = chunkTable[136] - 39659;
                            break;
                        }

                    case 2:
                        {
                            xvid.PlaneFlags[3] = 1;
                            // Only index 3 of Config.Indices is set here.
                            xvid.Config.Indices[3] = 1;
                            m = 65;
                            break;
                        }

                    case 65:
                        {
                            xvid.CurrentIndex = 0;
                            // Capacity comes from a shared constant. Head and Tail both start at
                            // 0, so the ring begins empty.
                            xvid.Capacity = ConstantTable.ShortValueA04;
                            xvid.Head = 0;
                            xvid.Tail = 0;
                            m = 18;
                            break;
                        }

                    case 18:
                        {
                            xvid.ScratchLength = 0;
                            // Scratch, ReferenceMap and RateMap are each sized to one byte per
                            // Bandwidth × NoiseFloor cell. For example, 352 × 288 gives 101376
                            // bytes. If either factor is zero, the arrays are empty.
                            xvid.Scratch = new byte[xvid.Config.Bandwidth * xvid.Config.NoiseFloor];
                            m = 46;
                            break;
                        }

                    case 46:
                        {
                            xvid.ReferenceMap = new byte[xvid.Config.Bandwidth * xvid.Config.NoiseFloor];
                            m = 59;
                            break;
                        }

                    case 59:
                        {
                            // Every ReferenceMap cell starts at 1, not at the 0 that a new byte
                            // array holds by default.
                            global::Support.BlockMath.Fill(xvid.ReferenceMap, 0, (byte)1, xvid.Config.Bandwidth * xvid.Config.NoiseFloor);
                            m = lookup[97] - 23916;
                            break;
                        }

                    case 67:
                        {
                            xvid.ReferenceCount = 0u;
                            // History holds 15 bytes for each unit of ScaleFactor. For example, a
                            // ScaleFactor of 4 gives 60 bytes.
                            xvid.History = new byte[15 * xvid.Config.ScaleFactor];
                            m = values[100] - 21;
                            break;
                        }

                    case 48:
                        {
                            // RateMode is copied from the session, and case 37 picks its next
                            // state from it.
                            xvid.RateMode = xvid.Session.Eta;
                            // RateLimit is one fortieth of the plane area, using integer division.
                            // For example, 352 × 288 / 40 = 2534, and the remainder is dropped.
                            xvid.RateLimit = xvid.Config.Bandwidth * xvid.Config.NoiseFloor / 40;
                            m = chunkTable[92] + 32;
                            break;
                        }

                    case 37:
                        {
                            xvid.RateCounter = 0;
                            xvid.RateStep = 32;
                            // When RateMode is 0, the next state comes from the difference of two
                            // Codes entries. Any other RateMode uses the trackLookup entry.
                            m = xvid.RateMode == 0 ? codes[119] - codes[197] : trackLookup[77] - 4877;
                            break;
                        }

                    case 13:
                        {
                            // Case 13 allocates RateMap and case 35 clears it to null. Code that
                            // reads RateMap afterwards must allow for null.
                            xvid.RateMap = new byte[xvid.Config.Bandwidth * xvid.Config.NoiseFloor];
                            m = scratchChars[65] - 38408;
                            break;
                        }

                    case 35:
                        {
                            xvid.RateMap = null;
                            m = chars[240] - 43014;
                            break;
                        }

                    case 3:
                        {
                            xvid.BitDepth = 8u;
                            // Stride is cast to uint, so a negative session stride becomes a very
                            // large StrideBits value.
                            xvid.StrideBits = (uint)xvid.Session.Stride;
                            xvid.InputLayout = BitLayout.Initial;
                            m = 72;
                            break;
                        }

                    case 72:
                        {
                            xvid.OutputLayout = BitLayout.Initial;
                            xvid.Config.Shift = 0;
                            xvid.Flags = FlagTable.FlagJ10;
                            m = 7;
                            break;
                        }

                    case 7:
                        {
                            // Quality is cleared again here even though case 51 already zeroed it.
                            xvid.Quality = 0;
                            xvid.Timescale = 1L;
                            xvid.StartTime = 0L;
                            m = 26;
                            break;
                        }

                    case 26:
                        {
                            // Bias comes from the session. The running count and total that go
                            // with it start empty.
                            xvid.Bias = xvid.Session.Bias;
                            xvid.BiasCount = 0;
                            xvid.BiasTotal = 0;
                            m = lookup[68] - 61607;
                            break;
                        }

                    case 31:
                        {
                            xvid.Elapsed = 0L;
                            xvid.Layout = 0;
                            xvid.LayoutCount = 0;
                            m = chars[378] - 7727;
                            break;
                        }

                    case 28:
                        {
                            xvid.Retries = 0;
                            // MaxRetries is set to 4 and the retry counter starts at 0.
                            xvid.MaxRetries = 4;
                            // All four scale factors start at 1.0 so that they begin as neutral
                            // multipliers.
                            xvid.ScaleA = 1d;
                            xvid.ScaleB = 1d;
                            m = 17;
                            break;
                        }

                    case 17:
                        {
                            xvid.ScaleC = 1d;
                            xvid.ScaleD = 1d;
                            // Each active table slot is reset from its base table and paired with
                            // a limit of 1024. This happens for A[0], A[1], B[0] and B[1] in turn.
                            xvid.Bitstream.TablesA[0] = xvid.Bitstream.BaseTablesA[0];
                            m = chunkTable[164] - 62635;
                            break;
                        }

                    case 50:
                        {
                            xvid.Bitstream.LimitsA[0] = 1024;
                            xvid.Bitstream.TablesA[1] = xvid.Bitstream.BaseTablesA[1];
                            m = 44;
                            break;
                        }

                    case 44:
                        {
                            xvid.Bitstream.LimitsA[1] = 1024;
                            xvid.Bitstream.TablesB[0] = xvid.Bitstream.BaseTablesB[0];
                            m = 23;
                            break;
                        }

                    case 23:
                        {
                            xvid.Bitstream.LimitsB[0] = 1024;
                            xvid.Bitstream.TablesB[1] = xvid.Bitstream.BaseTablesB[1];
                            m = 9;
                            break;
                        }

                    case 9:
                        {
                            xvid.Bitstream.LimitsB[1] = 1024;
                            // FillWindow runs only after both B tables are assigned, so it sees
                            // the restored base tables.
                            FillWindow(xvid.Bitstream.TablesB);
                            m = 1;
                            break;
                        }

                    case 1:
                        {
                            // The loop index i is reused later by the weight loop in case 62,
                            // which sets it back to 0.
                            i = 0;
                            m = 68;
                            break;
                        }

                    case 66:
                        {
                            // Every threshold and limit below ShortValueA08 receives the defaults.
                            // DefaultLimit is cast to int, which drops any fraction.
                            xvid.Thresholds[i] = xvid.DefaultThreshold;
                            xvid.Limits[i] = (int)xvid.DefaultLimit;
                            m = chars[100] - 29563;
                            break;
                        }

                    case 29:
                        {
                            i++;
                            m = 68;
                            break;
                        }

                    case 68:
                        {
                            // This is the loop test. Once i reaches ShortValueA08, control goes to
                            // case 21.
                            m = i < ConstantTable.ShortValueA08 ? locationChars[454] - 29143 : 21;
                            break;
                        }

                    case 21:
                        {
                            // Both masks start at 15, which sets the low four bits.
                            xvid.Masks[0] = 15u;
                            xvid.Masks[1] = 15u;
                            m = headerBytes[9] - 44;
                            break;
                        }

                    case 27:
                        {
                            xvid.Record = earg.Record;
                            // Pass 1 takes its next state from the scratch buffer. Pass 2 is
                            // tested in case 58. Any other pass goes straight to case 69.
                            m = xvid.Pass == 1 ? scratchBuffer[82] + 8 : 58;
                            break;
                        }

                    case 47:
                        {
                            // StartStream receives xvid by ref, so it may replace the state
                            // object.
                            StartStream(ref xvid);
                            m = 69;
                            break;
                        }

                    case 58:
                        {
                            m = xvid.Pass == 2 ? scratchBuffer[104] / 5 : 69;
                            break;
                        }

                    case 24:
                        {
                            // shift divides the channel value in the next line, so GetShift must
                            // not return 0 for this ScaleFactor.
                            shift = GetShift((uint)xvid.Config.ScaleFactor);
                            // count is the whole number of shift-sized units in Channel.Values[0].
                            // For example, 1000 / 16 = 62.
                            count = earg.Channel.Values[0] / shift;
                            m = 33;
                            break;
                        }

                    case 33:
                        {
                            // LastBlock is the final zero-based block index. When Values[0] is
                            // smaller than shift, count is 0 and LastBlock becomes -1.
                            xvid.LastBlock = count - 1;
                            ResetContext(ref xvid);
                            m = 69;
                            break;
                        }

                    case 69:
                        {
                            // Only profile 2 resets Position, Offset and Counter. Every profile
                            // then continues to case 62.
                            m = xvid.Profile == 2 ? 39 : 62;
                            break;
                        }

                    case 39:
                        {
                            xvid.Position = 0u;
                            xvid.Offset = 0;
                            xvid.Counter = 0;
                            m = 62;
                            break;
                        }

                    case 62:
                        {
                            // InitTables runs before i is reset, so the threshold loop's index is
                            // free to reuse.
                            InitTables(ref xvid);
                            i = 0;
                            m = lookup[112] - 21858;
                            break;
                        }

                    case 16:
                        {
                            // Every weight below ShortValueB01 starts at 128.
                            xvid.Weights[i] = 128;
                            i++;
                            m = 57;
                            break;
                        }

                    case 57:
                        {
                            m = i < ConstantTable.ShortValueB01 ? 16 : portChars[180] - 42207;
                            break;
                        }

                    case 5:
                        {
                            // AllocateBands must run before the segment copies, because the
                            // Segments entries below are written into directly.
                            AllocateBands(ref xvid);
                            // Segments 4, 0, 1, 2 and 3 are filled in that order from fields of
                            // Dequantizer.Params. Where there is no matching field, Mask, Bias and
                            // Check are set to null.
                            xvid.Segments[4].Source = xvid.Dequantizer.Params.Payload;
                            m = 12;
                            break;
                        }

                    case 12:
                        {
                            xvid.Segments[4].Target = xvid.Dequantizer.Params.Mode;
                            xvid.Segments[4].Scale = xvid.Dequantizer.Params.Height;
                            m = locationChars[574] - 18878;
                            break;
                        }

                    case 34:
                        {
                            xvid.Segments[4].Mask = xvid.Dequantizer.Params.Depth;
                            xvid.Segments[4].Bias = xvid.Dequantizer.Params.Stamp;
                            m = codes[276] - 33;
                            break;
                        }

                    case 11:
                        {
                            xvid.Segments[4].Check = xvid.Dequantizer.Params.Checksum;
                            xvid.Segments[4].Order = xvid.Dequantizer.Params.Level;
                            m = portChars[243] - 29114;
                            break;
                        }

                    case 55:
                        {
                            xvid.Segments[4].Gap = xvid.Dequantizer.Params.Scale;
                            xvid.Segments[0].Source = xvid.Dequantizer.Params.Trailer;
                            m = codes[146] - 150;
                            break;
                        }

                    case 30:
                        {
                            xvid.Segments[0].Target = xvid.Dequantizer.Params.Id;
                            xvid.Segments[0].Scale = xvid.Dequantizer.Params.Width;
                            m = 6;
                            break;
                        }

                    case 6:
                        {
                            // Segment 0 has no Mask, Bias or Check.
                            xvid.Segments[0].Mask = null;
                            xvid.Segments[0].Bias = null;
                            m = 25;
                            break;
                        }

                    case 25:
                        {
                            xvid.Segments[0].Check = null;
                            xvid.Segments[0].Order = xvid.Dequantizer.Params.Group;
                            m = 60;
                            break;
                        }

                    // Cases 41 and 60 share this body, so either one resumes the copy at Segment
                    // 0's Gap.
                    case 41:
                    case 60:
                        {
                            xvid.Segments[0].Gap = xvid.Dequantizer.Params.Ratio;
                            xvid.Segments[1].Source = xvid.Dequantizer.Params.Footer;
                            m = 32;
                            break;
                        }

                    case 32:
                        {
                            xvid.Segments[1].Target = xvid.Dequantizer.Params.Offset;
                            xvid.Segments[1].Scale = xvid.Dequantizer.Params.Stride;
                            m = locationChars[449] - 56483;
                            break;
                        }

                    case 8:
                        {
                            xvid.Segments[1].Bias = null;
                            xvid.Segments[1].Check = null;
                            m = 70;
                            break;
                        }

                    case 70:
                        {
                            xvid.Segments[1].Order = xvid.Dequantizer.Params.Slot;
                            xvid.Segments[1].Gap = xvid.Dequantizer.Params.Margin;
                            m = 42;
                            break;
                        }

                    case 42:
                        {
                            xvid.Segments[2].Source = xvid.Dequantizer.Params.Body;
                            xvid.Segments[2].Target = xvid.Dequantizer.Params.Length;
                            m = 43;
                            break;
                        }

                    case 43:
                        {
                            xvid.Segments[2].Scale = xvid.Dequantizer.Params.Window;
                            xvid.Segments[2].Mask = null;
                            m = 49;
                            break;
                        }

                    case 49:
                        {
                            xvid.Segments[2].Bias = null;
                            xvid.Segments[2].Check = null;
                            m = 4;
                            break;
                        }

                    case 4:
                        {
                            xvid.Segments[2].Order = xvid.Dequantizer.Params.Rank;
                            m = 63;
                            break;
                        }

                    case 63:
                        {
                            xvid.Segments[2].Gap = xvid.Dequantizer.Params.Padding;
                            m = scratchBuffer[256] - 154;
                            break;
                        }

                    case 20:
                        {
                            xvid.Segments[3].Source = xvid.Dequantizer.Params.Header;
                            xvid.Segments[3].Target = xvid.Dequantizer.Params.Version;
                            m = 0;
                            break;
                        }

                    case 0:
                        {
                            xvid.Segments[3].Scale = xvid.Dequantizer.Params.Channel;
                            xvid.Segments[3].Mask = null;
                            m = 36;
                            break;
                        }

                    case 36:
                        {
                            xvid.Segments[3].Bias = null;
                            xvid.Segments[3].Check = null;
                            m = 38;
                            break;
                        }

                    case 38:
                        {
                            xvid.Segments[3].Order = xvid.Dequantizer.Params.Phase;
                            xvid.Segments[3].Gap = xvid.Dequantizer.Params.Spacing;
                            m = 19;
                            break;
                        }

                    case 19:
                        {
                            // The low and high bounds come from the dequantizer defaults, not from
                            // Params.
                            xvid.LowBound = xvid.Dequantizer.Defaults.Low;
                            xvid.HighBound = xvid.Dequantizer.Defaults.High;
                            m = portChars[278] - 19211;
                            break;
                        }

                    case 10:
                        {
                            xvid.Enabled = 1;
                            xvid.Pending = 0;
                            // Scales[0] mirrors Config.ScaleFactor at the time of building.
                            xvid.Scales[0] = xvid.Config.ScaleFactor;
                            m = chunkTable[104] - 29522;
                            break;
                        }

                    case 14:
                        {
                            // PrepareState runs before the Config reset, so it sees the fully
                            // filled state.
                            PrepareState(xvid);
                            // After Reset, LeftFilter takes the value of RightFilter and Limit
                            // takes the value of Residual, so the two fields in each pair start
                            // equal.
                            global::Support.BlockMath.Reset((DecoderState3)module);
                            ((DecoderState3)module).Lookup = BinaryChoice.Value0;
                            ((DecoderState3)module).LeftFilter = ((DecoderState3)module).RightFilter;
                            m = 22;
                            break;
                        }

                    case 22:
                        {
                            ((DecoderState3)module).Limit = ((DecoderState3)module).Residual;
                            // This clears the building flag that case 52 set, marking Config as
                            // complete.
                            xvid.Config.Header.Flag = 0;
                            m = acceptChars[285] - 19644;
                            break;
                        }

                    case 15:
                        {
                            return xvid;
                        }
                }
            }
            /* NOTREACHED */
        }
        /* END OF FUNCTION BuildState */

        public static int ApplyLength(ref DecoderState reg, int pStride)
        {
            // Stores the length in the state. It returns 0 on success and -1 on the other path.
            object module = null;
            byte[] scratchBuffer = UnsignedElement.ScratchBuffer;
            char[] chunkTable = GarriTor.MP4Toolkit.RootBox.ChunkTable;
            char[] portChars = GarriTor.Network.UPnpPortMap.PortChars;
            // The loop starts at 1, which shares its body with case 4.
            int l = 1;

            for (;;)
            {
                switch (l)
                {
                    default:
                        {
                            l = scratchBuffer[68];
                            break;
                        }

                    case 1:
                    case 4:
                        {
                            module = reg;
                            l = 2;
                            break;
                        }

                    case 2:
                        {
                            // Strides above 7 and strides of 7 or less take different table-driven
                            // paths. Only case 6 writes LengthValue.
                            if (pStride > 7)
                            {
                                l = chunkTable[92];
                            }
                            else
                            {
                                l = (int)(portChars[302] - 32484u);
                            }
                            break;
                        }

                    case 5:
                        {
                            // On this path the shared Lookup entry is rewritten and -1 is
                            // returned, so LengthValue is left unchanged.
                            GarriTor.MP4Toolkit.VisualSampleEntry.Lookup[34] = GarriTor.MP4Toolkit.VisualSampleEntry.Lookup[34] + pStride & 164;
                            return -1;
                        }

                    case 6:
                        {
                            ((DecoderState)module).LengthValue = pStride;
                            return 0;
                        }
                }
            }
            /* NOTREACHED */
        }
        /* END OF FUNCTION ApplyLength */

        public static int ApplyFlags(ref DecoderState reg, int pStride)
        {
            // Decodes the bit flags in pStride into Config.Smoothing, Shift and Coupling. It
            // returns 0 when done and -1 from case 11.
            object module = null;
            char[] acceptChars = GarriTor.Rtsp.Accept.AcceptChars;
            byte[] headerBytes = GarriTor.Rtsp.ResponseHeader.HeaderBytes;
            int[] trackLookup = TrackFlagsReader.LookupTable;
            byte[] values = ByteTables.Values;
            byte[] transportBytes = GarriTor.Rtsp.Transport.TransportBytes;
            int l = 10;

            for (;;)
            {
                switch (l)
                {
                    default:
                        {
                            l = acceptChars[167] - 795;
                            break;
                        }

                    case 10:
                        {
                            module = reg;
                            // A pStride of 7 or less always enters case 9, which clears Smoothing
                            // and Shift before the bits are read.
                            if (pStride > 7)
                            {
                                l = headerBytes[99] / 3;
                            }
                            else
                            {
                                l = 9;
                            }
                            break;
                        }

                    case 11:
                        {
                            return -1;
                        }

                    case 4:
                    case 8:
                    case 9:
                        {
                            ((DecoderState)module).Config.Smoothing = 0;
                            (module as DecoderState).Config.Shift = 0;
                            l = 6;
                            break;
                        }

                    case 5:
                        {
                            (module as DecoderState).Config.Shift = 0;
                            l = 6;
                            break;
                        }

                    case 6:
                        {
                            ((DecoderState)module).Config.Coupling = 0;
                            // Bit 0 (value 1) turns Coupling on. Without it, Coupling stays at the
                            // 0 just written.
                            if ((pStride & 1) != 0)
                            {
                                l = 12;
                            }
                            else
                            {
                                l = 13;
                            }
                            break;
                        }

                    case 12:
                        {
                            (module as DecoderState).Config.Coupling = 1;
                            l = 13;
                            break;
                        }

                    case 13:
                        {
                            // Bit 1 (value 2) is tested here. When it is clear, control goes
                            // straight to the bit 2 test in case 3.
                            int h = pStride & 2;
                            // A shared Codes entry is updated on every call that reaches this
                            // case, whatever the value of bit 1.
                            global::Support.BitCodes.ByteTables.Codes[142] = (byte)(global::Support.BitCodes.ByteTables.Codes[142] + pStride & 48);
                            if (h == 0)
                            {
                                l = 3;
                            }
                            else
                            {
                                l = trackLookup[169] - 38929;
                            }
                            break;
                        }

                    case 1:
                        {
                            ((DecoderState)module).Config.Smoothing = 1;
                            l = values[112] - 162;
                            break;
                        }

                    case 3:
                        {
                            // Bit 2 (value 4) sets Shift to 1 in case 7. Without it, control
                            // returns with Shift still 0.
                            if ((pStride & 4) != 0)
                            {
                                l = 7;
                            }
                            else
                            {
                                l = 2;
                            }
                            break;
                        }

                    case 7:
                        {
                            (module as DecoderState).Config.Shift = 1;
                            l = transportBytes[452] / 2;
                            break;
                        }

                    case 2:
                        {
                            return 0;
                        }
                }
            }
            /* NOTREACHED */
        }
        /* END OF FUNCTION ApplyFlags */

        public static int DispatchEntry(ref DecoderState reg, BitFlags3 pReadDir, DataHandler plane)
        {
            // Copies one channel of Config into plane. The read direction chooses the channel
            // index: Value1 selects Offset and Value4 selects Depth.
            int dircode = 0;
            object module, module2 = null;
            byte[] scratchBuffer = GarriTor.MP4Toolkit.SyncSampleBox.ScratchBuffer;
            char[] chunkTable = GarriTor.MP4Toolkit.RootBox.ChunkTable;
            byte[] transportBytes = GarriTor.Rtsp.Transport.TransportBytes;
            int l = 4;

            for (;;)
            {
                switch (l)
                {
                    default:
                        {
                            l = 4;
                            break;
                        }

                    case 4:
                        {
                            module = reg;
                            module2 = (module as DecoderState).Config;
                            // The direction is compared against single flag values, so a combined
                            // flag matches none of the tests.
                            if (pReadDir == BitFlags3.Value1)
                            {
                                l = 9;
                            }
                            else
                            {
                                l = scratchBuffer[264] - 200;
                            }
                            break;
                        }

                    case 9:
                        {
                            dircode = (module2 as DecoderState3).Offset;
                            l = 6;
                            break;
                        }

                    case 10:
                        {
                            if (pReadDir == BitFlags3.Value2)
                            {
                                l = scratchBuffer[2];
                            }
                            else
                            {
                                l = (int)(chunkTable[128] - 10919u);
                            }
                            break;
                        }

                    case 8:
                        {
                            // This is the Stride channel index, reached by a table-driven branch.
                            dircode = ((DecoderState3)module2).Stride;
                            l = 6;
                            break;
                        }

                    case 0:
                    case 3:
                        {
                            if (pReadDir == BitFlags3.Value4)
                            {
                                l = 5;
                            }
                            else
                            {
                                l = transportBytes[152] / 8;
                            }
                            break;
                        }

                    case 5:
                        {
                            dircode = (module2 as DecoderState3).Depth;
                            l = 6;
                            break;
                        }

                    case 2:
                        {
                            // This path reaches the copy without choosing an index, so dircode
                            // stays 0 and channel 0 is copied.
                            l = 6;
                            break;
                        }

                    case 7:
                        {
                            return -1;
                        }

                    case 1:
                    case 6:
                        {
                            // Source and target are in the opposite order from DispatchEntryAlt,
                            // so this method reads out of the channel.
                            DataHandler.Copy(((DecoderState3)module2).Channels[dircode], plane);
                            return 0;
                        }
                }
            }
            /* NOTREACHED */
        }
        /* END OF FUNCTION DispatchEntry */

        public static int DispatchEntryAlt(ref DecoderState reg, BitFlags3 pWriteDir, DataHandler plane)
        {
            // This is the write-side twin of DispatchEntry: plane is copied into the channel
            // chosen by pWriteDir.
            int dircode = 0;
            object module, module2 = null;
            int[] trackLookup = TrackFlagsReader.LookupTable;
            byte[] values = ByteTables.Values;
            char[] locationChars = GarriTor.MP4Toolkit.DataEntryUrlBox.LocationChars;
            int n = 6;

            for (;;)
            {
                switch (n)
                {
                    default:
                        {
                            n = 6;
                            break;
                        }

                    case 6:
                        {
                            module = reg;
                            module2 = (module as DecoderState).Config;
                            if (pWriteDir == BitFlags3.Value1)
                            {
                                n = 0;
                            }
                            else
                            {
                                n = 10;
                            }
                            break;
                        }

                    case 0:
                    case 2:
                        {
                            dircode = (module2 as DecoderState3).Offset;
                            int current = trackLookup[91];
                            // Each Value1 write also rewrites a shared Values entry.
                            values[164] = (byte)((values[164] | values[227]) & 154);
                            n = current - 27118;
                            break;
                        }

                    case 7:
                    case 10:
                        {
                            if (pWriteDir == BitFlags3.Value2)
                            {
                                n = 5;
                            }
                            else
                            {
                                n = 3;
                            }
                            break;
                        }

                    case 5:
                        {
                            dircode = (module2 as DecoderState3).Stride;
                            n = values[156] - 66;
                            break;
                        }

                    case 3:
                        {
                            if (pWriteDir == BitFlags3.Value4)
                            {
                                n = 11;
                            }
                            else
                            {
                                n = locationChars[320] - 14936;
                            }
                            break;
                        }

                    case 8:
                    case 11:
                        {
                            dircode = ((DecoderState3)module2).Depth;
                            n = 1;
                            break;
                        }

                    case 9:
                        {
                            return -1;
                        }

                    case 1:
                        {
                            // plane is the source here, so the selected channel is overwritten.
                            DataHandler.Copy(plane, ((DecoderState3)module2).Channels[dircode]);
                            return 0;
                        }
                }
            }
            /* NOTREACHED */
        }
        /* END OF FUNCTION DispatchEntryAlt */

        public static int SetOffset(ref DecoderState reg, int pStride)
        {
            // This stores pStride as Config.Order without any check, and always returns 0.
            object module = reg;
            object module2 = ((DecoderState)module).Config;
            (module2 as DecoderState3).Order = pStride;
            return 0;
        }
        /* END OF FUNCTION SetOffset */

        internal static void ProcessFrame(DataHandler dsp, ref DecoderState reg)
        {
            object module = null;
            char[] acceptChars = GarriTor.Rtsp.Accept.AcceptChars;
            byte[] values = ByteTables.Values;
            byte[] codes = global::Support.BitCodes.ByteTables.Codes;
            byte[] scratchBuffer = UnsignedElement.ScratchBuffer;
            // p starts at 2, which has no case. The first pass therefore runs default, which loads
            // module before any other case uses it.
            int p = 2;

            for (;;)
            {
                switch (p)
                {
                    default:
                        {
                            module = reg.Config;
                            // A nonzero SampleRate skips the checks and goes straight to Apply in
                            // case 5.
                            if (((DecoderState3)module).SampleRate != 0)
                            {
                                p = 5;
                            }
                            else
                            {
                                p = acceptChars[237] - 53233;
                            }
                            break;
                        }

                    case 8:
                        {
                            int mode = ((DecoderState3)module).Mode;
                            GarriTor.Rtsp.ResponseHeader.HeaderBytes[76] = (byte)(GarriTor.Rtsp.ResponseHeader.HeaderBytes[76] * GarriTor.Rtsp.ResponseHeader.HeaderBytes[118] & 77);
                            if (mode == 0)
                            {
                                p = 4;
                            }
                            else
                            {
                                p = values[11];
                            }
                            break;
                        }

                    case 3:
                    case 4:
                        {
                            // When ChannelCount differs from the Data of the current channel,
                            // control takes the table path. Case 6 then compares frame lengths.
                            if ((module as DecoderState3).ChannelCount != (module as DecoderState3).Channels[(module as DecoderState3).Offset].Data)
                            {
                                p = scratchBuffer[184] - 158;
                            }
                            else
                            {
                                p = codes[210] - codes[257];
                            }
                            break;
                        }

                    case 6:
                        {
                            if ((module as DecoderState3).FrameLength == (module as DecoderState3).Channels[(module as DecoderState3).Offset].Length)
                            {
                                p = 5;
                            }
                            else
                            {
                                p = 0;
                            }
                            break;
                        }

                    case 0:
                        {
                            // If the length check fails, dsp is copied into Previous and Current
                            // is made to refer to Previous.
                            DataHandler.Copy(dsp, reg.Previous);
                            reg.Current = reg.Previous;
                            p = acceptChars[106] - 43685;
                            break;
                        }

                    case 5:
                        {
                            // Apply always runs on Current using Config's ChannelCount and
                            // FrameLength.
                            global::Support.BlockMath.Apply(reg.Current, (module as DecoderState3).ChannelCount, (module as DecoderState3).FrameLength);
                            return;
                        }

                    case 1:
                        {
                            return;
                        }
                }
            }
        }
        /* END OF FUNCTION ProcessFrame */

        internal static ulong ComputeHash(byte[] source, int sourceOffset, byte[] target, int targetOffset, uint length, uint bitOffset, ProtocolState2 side)
        {
            // This always returns 0 and ignores all of its arguments.
            return 0;
        }
        /* END OF FUNCTION ComputeHash */

        internal static void ResetState(ref DecoderState reg)
        {
        }
        /* END OF FUNCTION ResetState */

        internal static void FlushState(ref DecoderState reg)
        {
        }
        /* END OF FUNCTION FlushState */

        internal static int ComputeState(ref DecoderState reg)
        {
            object module = null;
            char[] locationChars = GarriTor.MP4Toolkit.DataEntryUrlBox.LocationChars;
            char[] scratchChars = GarriTor.MP4Toolkit.ChunkLargeOffsetBox.ScratchChars;
            byte[] codes = global::Support.BitCodes.ByteTables.Codes;
            char[] chunkTable = GarriTor.MP4Toolkit.RootBox.ChunkTable;
            char[] urlTable = UrlBox.UrlTable;
            char[] acceptChars = GarriTor.Rtsp.Accept.AcceptChars;
            byte[] values = ByteTables.Values;
            byte[] scratchBuffer = UnsignedElement.ScratchBuffer;
            // Sets the frame budget for the current pass. It returns 1 after computing Ratio and 0
            // from case 9.
            int k = 15;

            for (;;)
            {
                switch (k)
                {
                    default:
                        {
                            k = 15;
                            break;
                        }

                    case 15:
                        {
                            module = reg.Config;
                            // A nonzero Checksum takes the Gain path in case 16. A zero Checksum
                            // takes a table-driven path.
                            if ((module as DecoderState3).Checksum != 0u)
                            {
                                k = 16;
                            }
                            else
                            {
                                k = locationChars[231] - 19822;
                            }
                            break;
                        }

                    case 12:
                        {
                            // Pass 2 calls UpdateState. Other passes start from half the session
                            // length.
                            if (reg.Pass == 2)
                            {
                                k = 18;
                            }
                            else
                            {
                                k = 20;
                            }
                            break;
                        }

                    case 18:
                        {
                            UpdateState(ref reg);
                            k = scratchChars[544] - 43785;
                            break;
                        }

                    case 20:
                        {
                            // Integer halving: a Length of 1000 gives a Budget of 500.
                            reg.Budget = reg.Session.Length / 2;
                            k = codes[116] - 225;
                            break;
                        }

                    case 13:
                        {
                            if (reg.Session.Eta == 1)
                            {
                                k = 10;
                            }
                            else
                            {
                                k = locationChars[312] - 3691;
                            }
                            break;
                        }

                    case 1:
                        {
                            if (reg.Profile == 2)
                            {
                                k = chunkTable[152] - 13469;
                            }
                            else
                            {
                                k = urlTable[309] - 15184;
                            }
                            break;
                        }

                    case 2:
                    case 10:
                        {
                            // The budget is tripled here. For example, 500 becomes 1500.
                            reg.Budget *= 3;
                            k = 5;
                            break;
                        }

                    case 5:
                        {
                            (module as DecoderState3).Index = BinaryChoice.Value0;
                            k = 8;
                            break;
                        }

                    case 16:
                        {
                            // Odd Gain values reset Index and call FlushState and ResetState2
                            // before continuing.
                            if ((((DecoderState3)module).Gain & 1) != 0)
                            {
                                k = 6;
                            }
                            else
                            {
                                k = codes[20] - 142;
                            }
                            break;
                        }

                    case 6:
                        {
                            ((DecoderState3)module).Index = BinaryChoice.Value0;
                            FlushState(ref reg);
                            ResetState2(ref reg);
                            k = acceptChars[63] - 25020;
                            break;
                        }

                    case 3:
                        {
                            if ((module as DecoderState3).Index != BinaryChoice.Value0)
                            {
                                k = 17;
                            }
                            else
                            {
                                k = 11;
                            }
                            break;
                        }

                    case 0:
                    case 11:
                        {
                            UpdateState(ref reg);
                            k = values[26] - 210;
                            break;
                        }

                    case 7:
                        {
                            k = values[26] - 210;
                            break;
                        }

                    case 17:
                        {
                            (module as DecoderState3).Index = BinaryChoice.Value1;
                            // Index is set to Value1 before AdvanceState, so AdvanceState sees the
                            // advanced index.
                            AdvanceState(ref reg);
                            if (reg.Layout == 0)
                            {
                                k = scratchBuffer[122];
                            }
                            else
                            {
                                k = chunkTable[189] - 29375;
                            }
                            break;
                        }

                    case 14:
                        {
                            // Each reset of Layout adds one to LayoutCount.
                            reg.Layout = BitLayout.Initial;
                            reg.LayoutCount++;
                            k = chunkTable[59] - 25212;
                            break;
                        }

                    case 9:
                        {
                            return 0;
                        }

                    case 8:
                        {
                            // Ratio is the budget scaled by 256 per ScaleFactor unit. For example,
                            // 1500 × 256 / 4 = 96000. ScaleFactor must be nonzero, and a large
                            // budget can overflow int.
                            reg.Ratio = reg.Budget * 256 / reg.Config.ScaleFactor;
                            k = 19;
                            break;
                        }

                    case 19:
                        {
                            return 1;
                        }
                }
            }
            /* NOTREACHED */
        }
        /* END OF FUNCTION ComputeState */
    }
}
