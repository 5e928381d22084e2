using System;
using System.Drawing;
using System.IO;

namespace Support {
    internal static class HandlerRegistry {
        public static RequestContext[] Handlers;

        public static TenKinds Initialize(PacketHeader header) {
            TenKinds result = TenKinds.Value0;
            header.Info = new ItemBase();
            if (header.Info != null) {
                result = TenKinds.Value0;
            }
            else {
                result = TenKinds.Value2;
            }
            header.Handle = new StreamHandle();
            return result;
        }

        public static TenKinds Dispatch(ReceiveStats stats, PacketHeader[] tracks, int mode) {
            TenKinds result = TenKinds.Value0;
            // The last code entry is excluded from the check.
            for (int index = 0; index < SymbolTables.CodeEntries.Length - 1; index++) {
                if (tracks[index] == null) {
                    result = TenKinds.Value2;
                    return result;
                }
                if (SymbolTables.CodeEntries[index].TimestampProvider == null) {
                    object clock = new ClockInfo();
                    ((ClockInfo)clock).Fraction = stats.ReceiveTime;
                    ((ClockInfo)clock).Sequence = stats.RoundTrip;
                    // Timestamps below 376 on tracks without a timestamp provider are rejected.
                    if (tracks[index].Timestamp < 376ul) {
                        result = TenKinds.Value2;
                        return result;
                    }
                }
            }
            return result;
        }

        public static void BindTrack(DecodingSession session, PacketHeader track) {
            session.FrameMeta = new BoxReader(track.Handle);
            session.FrameMeta.Flags = 200u;
            session.FrameMeta.Header = session.Reader;
            session.FrameMeta.Source = track.Handle;
            for (int index = 0; index < session.FrameMeta.Source.Key; index++) {
                session.FrameMeta.Source.Tracks[index].Sequence = SymbolTables.CodeEntries[index].DefaultSequence;
            }
            // Track zero is overwritten with the bound track after the defaults loop.
            session.FrameMeta.Source.Tracks[0] = track;
            session.FrameMeta.Source.Stats.SendTime = 16u;
            session.FrameMeta.Timestamp = session.Length;
            // Options already in the scratch area win; otherwise the track's options are copied
            // back so both share one instance.
            if (session.Scratch.Options != null) {
                session.FrameMeta.Source.Options = session.Scratch.Options;
            }
            session.Scratch.Options = session.FrameMeta.Source.Options;
        }

        public static byte[] ReadPayload(AcceptingItem item, uint size) { return null; }

        public static void Reset(StreamHandle handle) { }

        public static TenKinds Skip(StreamHandle handle) { return TenKinds.Value0; }

        public static TenKinds ParseBox(byte[] data, int offset, uint length, ReceiveStats stats) {
            object reader = null;
            TenKinds result;
            result = TenKinds.Value0;
            stats.Offset = 0u;
            // Fewer than ten bytes cannot hold the three-byte tag, three-byte start code and two
            // size fields, so the sample is rejected before any byte is indexed.
            if (length < 10u) {
                result = TenKinds.Value5;
                return result;
            }
            // A clear low bit in the first byte marks a key frame; only key frames carry the start
            // code and picture size read below.
            if ((data[offset] & 1) == 0) {
                reader = new Point(data, offset + 3);
                stats.Offset = 1u;
                // The three bytes after the three-byte frame tag must match the start code; any
                // other value is treated as a malformed frame.
                if ((reader as Point).ByteAt(0) != 157 || (reader as Point).ByteAt(1) != 1 || (reader as Point).ByteAt(2) != 42) {
                    result = TenKinds.Value5;
                    return result;
                }
                // Width and height are the low 14 bits of little-endian 16-bit fields, e.g. bytes
                // 0x80 0x02 give 640.
                stats.ReceiveTime = (ushort)((((Point)reader).ByteAt(3) + (((Point)reader).ByteAt(4) << 8)) & 0x3FFF);
                stats.RoundTrip = (ushort)((((Point)reader).ByteAt(5) + ((reader as Point).ByteAt(6) << 8)) & 0x3FFF);
            }
            if ((stats.RoundTrip | stats.ReceiveTime) == 0u) {
                result = TenKinds.Value5;
            }
            // Both dimensions are zero when the key-frame path is skipped (low bit set) and no
            // earlier header set them, so a frame seen before any key frame is rejected here.
            return result;
        }

        public static TenKinds Ignore(StreamHandle handle, ReceiveStats stats) { return TenKinds.Value0; }

        public static TenKinds Complete(StreamHandle handle, Sha1State digest) {
            TenKinds result = TenKinds.Value0;
            return result;
        }

        public static TenKinds ProcessSample(StreamHandle handle, byte[] data, int offset, uint length, ParamBlock parameters, int timestamp) {
            object clock = null, config = null, decoder = null;
            DataHandler frame = null;
            long first = 0L, second = 0L;
            int flags = 0, deblock = 0, noise = 0;
            uint alignedWidth = 0u, alignedHeight = 0u;
            TenKinds result;
            result = TenKinds.Value0;
            // Cleared first so an early return never leaves a stale frame visible to GetContext.
            handle.FrameReady = 0;
            // A zero height means no picture size is known yet, so the header is parsed first;
            // later samples skip this once a size is stored.
            if (handle.Stats.RoundTrip == 0u) {
                result = ((ItemBase)handle).Metadata.Codec.ParseHeader.Invoke(data, offset, length, handle.Stats);
                if (result != TenKinds.Value0) {
                    return result;
                }
            }
            // Track timing entries are filled only once; the owner flag is cleared even on failure
            // so this block never runs twice.
            if (handle.Owner != 0) {
                int index = 1;
                while (result == TenKinds.Value0 && index < handle.Tracks.Length) {
                    clock = new ClockInfo();
                    (clock as ClockInfo).Fraction = handle.Stats.ReceiveTime;
                    ((ClockInfo)clock).Sequence = handle.Stats.RoundTrip;
                    handle.Tracks[index].Sequence = SymbolTables.CodeEntries[index].DefaultSequence;
                    handle.Tracks[index].Timestamp = SymbolTables.CodeEntries[index].DefaultTimestamp;
                    handle.Tracks[index].Duration = SymbolTables.CodeEntries[index].DefaultDuration;
                    handle.Tracks[index].Size = SymbolTables.CodeEntries[index].DefaultSize;
                    // A zero default timestamp means the entry has no fixed value, so the provider
                    // computes one from the picture size.
                    if (handle.Tracks[index].Timestamp == 0ul) {
                        handle.Tracks[index].Timestamp = SymbolTables.CodeEntries[index].TimestampProvider.Invoke((ClockInfo)clock, handle.Timestamp);
                    }
                    result = Initialize(handle.Tracks[index]);
                    index++;
                }
                if (result == TenKinds.Value0) {
                    Reset(handle);
                }
                handle.Owner = 0;
                if (result != TenKinds.Value0) {
                    return result;
                }
            }
            // The decoder is created at most once; the properties flag is set even when setup
            // fails, so a failed setup is not retried.
            if (handle.Properties == 0) {
                result = Dispatch(handle.Stats, handle.Tracks, (int)handle.Timestamp);
                if (result == TenKinds.Value0) {
                    config = new DecoderConfig();
                    BlockDecoder.Initialize();
                    ((DecoderConfig)config).Width = (int)handle.Stats.ReceiveTime;
                    (config as DecoderConfig).Height = (int)handle.Stats.RoundTrip;
                    (config as DecoderConfig).Version = 9;
                    (config as DecoderConfig).Flags = 0;
                    (config as DecoderConfig).Threads = (int)handle.Options.ThreadCount;
                    decoder = BlockDecoder.Create(config as DecoderConfig);
                    // Post-processing defaults are set only at stage zero and only when the
                    // post-processing bit is present.
                    if (handle.Stage == 0 && (handle.Timestamp & BitLayout.PostProcessing) != 0L) {
                        handle.PostProcess.Flags = 3;
                        handle.PostProcess.DeblockLevel = 4;
                        handle.PostProcess.NoiseLevel = 0;
                    }
                    // A creation result that is not a parameter block counts as a decoder failure
                    // and stops the sample.
                    if (!(decoder is ParamBlock)) {
                        result = TenKinds.Value1;
                        return result;
                    }
                    handle.Decoder = decoder as ParamBlock;
                }
                handle.Properties = 1;
                if (result != TenKinds.Value0) {
                    return result;
                }
            }
            // Without a decoder no frame can be produced; the result from setup is returned
            // unchanged.
            if (handle.Decoder == null) {
                return result;
            }
            frame = new DataHandler();
            first = 0L;
            second = 0L;
            flags = 0;
            deblock = 0;
            noise = 0;
            if ((handle.Timestamp & BitLayout.PostProcessing) != 0L) {
                flags = handle.PostProcess.Flags;
                deblock = handle.PostProcess.DeblockLevel;
                noise = handle.PostProcess.NoiseLevel;
            }
            if (BlockDecoder.Decode(handle.Decoder, length, data, offset, (long)timestamp) != 0) {
                object state = handle.Decoder;
                result = Complete(handle, (state as ParamBlock).Result.Digest);
                if (result != TenKinds.Value0) {
                    return result;
                }
            }
            // A non-zero return means no frame is available, so the sample ends without marking a
            // frame ready.
            if (BlockDecoder.GetFrame(handle.Decoder, ref frame, ref first, ref second, deblock, noise, flags) != 0) {
                return result;
            }
            // Rounds each dimension up to a multiple of 16, e.g. 1080 becomes 1088 and 1920 stays
            // 1920.
            alignedWidth = (uint)(frame.Width + 15 & -16);
            alignedHeight = (uint)(frame.Height + 15 & -16);
            // The buffer gets a border on every side, so each dimension grows by twice the border
            // width beyond the aligned size.
            DashUriSource.Allocate(ref handle.Frame, EighteenCodes.Value258, (uint)(alignedWidth + 2 * BitLayout.Border), (uint)(alignedHeight + 2 * BitLayout.Border), 1u, frame.Format);
            // The visible region starts inside the border and keeps the decoded size, not the
            // aligned one, so callers see only real picture pixels.
            DashUriSource.SetRegion(handle.Frame, (uint)BitLayout.Border, (uint)BitLayout.Border, (uint)frame.Width, (uint)frame.Height);
            handle.FrameReady = 1;
            return result;
        }

        public static DashUriSource GetContext(StreamHandle handle, ref DashUriSource frame) {
            object current = null;
            // A frame is handed out only after a successful decode, and only into an empty slot;
            // an occupied slot returns null.
            if (handle.FrameReady == 0) {
                return null;
            }
            if (frame != null) {
                return null;
            }
            current = handle.Frame;
            frame = current as DashUriSource;
            return current as DashUriSource;
        }

        public static TenKinds Finish(DecodingSession session, PacketHeader track, ParamBlock parameters) {
            TenKinds result;
            result = TenKinds.Value0;
            return result;
        }

        public static TenKinds Fail(DecodingSession session, PacketHeader track) {
            TenKinds result = TenKinds.Value2;
            return result;
        }

        public static TenKinds Commit(DashUriSource source, DataHandler handler) {
            TenKinds result = TenKinds.Value0;
            return result;
        }

        public static TenKinds Pause(StreamHandle handle, int size, byte[] buffer) {
            return TenKinds.Value8;
        }

        public static TenKinds Resume(StreamHandle handle, int size, byte[] buffer) { return TenKinds.Value8; }

        public static TenKinds Stop(StreamHandle handle, int size, byte[] buffer) { return TenKinds.Value0; }

        public static ProtocolState CreateInstance() {
            object state = new ProtocolState();
            return state as ProtocolState;
        }

        static HandlerRegistry() {
            object handlers = null;
            handlers = new RequestContext[4];
            (handlers as RequestContext[])[0] = new RequestContext(1, new ByteBlockResultFactory(Pause));
            ((RequestContext[])handlers)[1] = new RequestContext(2, new ByteBlockResultFactory(Resume));
            (handlers as RequestContext[])[2] = new RequestContext(3, new ByteBlockResultFactory(Stop));
            (handlers as RequestContext[])[3] = new RequestContext(-1, null);
            Handlers = (RequestContext[])handlers;
        }
    }
}
