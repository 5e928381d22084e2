using System;
using GarriTor.Timing;
using GarriTor.ColorSpace;
using GarriTor.Rtsp;

namespace Support
{
    /// <summary>
    /// Holds one encoder session. TryAdvance must return true before ConvertToYV12 is called,
    /// because conversion uses the encoder context that TryAdvance creates.
    /// </summary>
    internal sealed class FrameConverter
    {
        public ColorFormat Format;
        public int Width;
        public int Height;
        private byte[] buffer;
        private int length;
        private EncoderContext context;
        private EncoderSettings settings;
        private byte[] scratch;
        private TenKinds lastStatus;
        private int useSurface;
        private SessionState state;

        public FrameConverter()
        {
            state = new SessionState();
            // Every encoded frame, header included, is built up in this array before being copied
            // out.
            buffer = new byte[100000];
            state.Protocol = new ProtocolState();
            settings = new EncoderSettings();
            state.Header = new byte[(int)BitLayout.HeaderSize];
            scratch = new byte[(int)BitLayout.ScratchSize];
            state.Surface = new DashUriSource();
        }

        public void ApplyFrame(AcceptingItem item)
        {
        }

        public static void ReleaseFrame(AcceptingItem item)
        {
        }

        public bool TryAdvance()
        {
            // Once the session is ready, the size checks are skipped, so later changes to Width or
            // Height are not checked again.
            if (state.IsReady)
                return true;
            // YV12 halves chroma in both directions, so each side must be even and at least 16.
            // For example, 16x16 passes and 17x16 fails.
            if (Width < 16 || Width % 2 != 0 || Height < 16 || Height % 2 != 0)
            {
                WriteLog(ObjectFactory.LoadString(1, null, 523396020, null));
                return false;
            }
            context = new EncoderContext();
            // Scales the bit rate by the ratio of the new area to the previous one, so this must
            // run before Width and Height are overwritten. For example, 1,000,000 at 640x480
            // becomes 3,000,000 at 1280x720. The long cast keeps the product from overflowing int.
            settings.BitRate = (uint)(Width * Height * (long)settings.BitRate / settings.Width / settings.Height);
            settings.Width = (uint)Width;
            settings.Height = (uint)Height;
            // A non-null result is only logged with the size, and setup continues.
            if (DashUriSource.Create(ref state.Surface, EighteenCodes.Value258, (uint)Width, (uint)Height, 1u) != null)
            {
                string message = SessionInformation.DecodeString(763940600, 4, 12, '£');
                WriteLog(message, Width, Height);
            }
            context.Protocol = state.Protocol;
            context.Tag = state.Protocol.Endpoint;
            context.TotalLength = 0L;
            context.Binding.Settings = settings;
            // On a non-zero status, IsReady stays false, so the next call runs setup again.
            lastStatus = ConfigureTrack(context, settings);
            if (lastStatus != TenKinds.Value0)
                return false;
            useSurface = 1;
            state.SampleRead = 0;
            state.IsReady = true;
            return true;
        }

        public static TenKinds ConfigureTrack(EncoderContext context, EncoderSettings settings)
        {
            TenKinds status = TenKinds.Value0;
            ItemBase options = new ItemBase();
            AcceptingItem item = new AcceptingItem(options);
            context.Options = options;
            context.Options.Key = 200u;
            context.Options.Metadata = context.Protocol;
            context.Options.Owner = item;
            context.Options.Timestamp = context.TotalLength;
            if (context.Binding.Settings != null)
            {
                context.Options.Owner.Source = new EncoderSettings(settings);
                context.Binding.Settings = context.Options.Owner.Source;
            }
            EncoderSettings source = context.Options.Owner.Source;
            uint slot = 0u;
            // Stops at the first slot whose Codec is 0 or matches. The table must end with a
            // zero-Codec entry.
            while (EncoderContext.Slots[slot].Codec != 0 && EncoderContext.Slots[slot].Codec != source.Codec)
                slot++;
            item.Routing = EncoderContext.Slots[slot].Routing;
            item.Routing.Handler = item.Queue.Handler;
            // A YV12 frame is 1.5 bytes per pixel, doubled here. For example, 640x480 gives
            // 921600, and small frames are raised to 4096.
            item.Size = item.Source.Width * item.Source.Height * 3u / 2u * 2u;
            if (item.Size < 4096u)
                item.Size = 4096u;
            item.Body = new byte[item.Size];
            item.Version = BitLayout.CurrentVersion;
            context.Options.Properties.Chunk.Data = item.Body;
            context.Options.Properties.Chunk.Lengths = new int[1];
            BlockDecoder2.EnsureInitialized();
            status = BlockDecoder2.WriteTrackBoxes(item, item.Source, item.Routing);
            if (status != TenKinds.Value0)
                return status;
            BlockDecoder2.CopyTrackInfo(item.Options, item.Source, item.Routing);
            DecoderState decoderState = BlockDecoder2.BuildState(item.Options) as DecoderState;
            // Value2 means BuildState did not return a DecoderState.
            if (decoderState == null)
                return TenKinds.Value2;
            item.Target = decoderState;
            return status;
        }

        public static TenKinds DefaultStatus(ConnectionInfo2 connection)
        {
            return TenKinds.Value0;
        }

        public byte[] ConvertToYV12(byte[] data)
        {
            ArraySegment<byte> segment;
            if (Format == ColorFormat.YV12)
                segment = new ArraySegment<byte>(data);
            else if (Format == ColorFormat.RGB)
                segment = ColorSpaceConversion.RGBToYV12(new ArraySegment<byte>(data), Width, Height);
            else if (Format == ColorFormat.RGBA)
                segment = ColorSpaceConversion.ARGBToYV12(new ArraySegment<byte>(data), Width, Height);
            else
                return null;
            // The converted frame lands at the surface's first line offset, and the surface must
            // have room for segment.Count bytes.
            Array.Copy(segment.Array, segment.Offset, state.Surface.Output, state.Surface.LineOffsets[0], segment.Count);

            length = 0;
            // The stream header goes at the start of the output only before the first frame.
            if (state.FrameCount == 0)
                context.WriteHeader(settings, 0u, buffer, ref length);
            if (BlockDecoder2.WriteSampleBox(context, useSurface != 0 ? state.Surface : null, (long)state.FrameCount, 1u, state.Flags, (uint)BitLayout.SampleFlags) != TenKinds.Value0)
            {
                LogError(context, ObjectFactory.LoadString(7, null, 523396010, null));
                return null;
            }

            state.SampleRead = 0;
            int position = 0;
            ChannelPair pair;
            // Drains every pending sample. SampleRead ends as 1 only if at least one was read.
            while ((pair = BlockDecoder2.ReadSampleData(context, null, ref position)) != null)
            {
                state.SampleRead = 1;
                if (length + 12 + pair.Receiver.Sample.Lengths[0] > buffer.Length)
                    Array.Resize(ref buffer, Math.Max(buffer.Length * 2, length + 12 + pair.Receiver.Sample.Lengths[0]));
                // Only Value0 routes get a frame header before their data.
                if (pair.Route == FlagWithHigh.Value0)
                    EncoderContext.WriteFrameHeader(pair, buffer, ref length);
                Array.Copy(pair.Receiver.Sample.Data, 0, buffer, length, pair.Receiver.Sample.Lengths[0]);
                length += pair.Receiver.Sample.Lengths[0];
                if (pair.Route == FlagWithHigh.Value0)
                {
                    string message = (pair.Receiver.Sample.Flags & BitLayout.SyncFlag) != 0
                        ? ThisThread.LoadString(1747625792, null, 3)
                        : ThisThread.LoadString(1747625804, null, 3);
                    ErrorHelper.Write(message, 485, 494);
                }
            }

            // The count grows only on success. A failed first frame gets the header again on
            // retry.
            state.FrameCount++;
            // Copies the bytes out so the shared buffer can be reused on the next call.
            byte[] result = new byte[length];
            Array.Copy(buffer, result, length);
            return result;
        }

        public ArraySegment<byte> ConvertSegment(ArraySegment<byte> segment)
        {
            // Only the segment's Count bytes from its Offset are converted. A failed conversion
            // gives an empty segment.
            byte[] source = new byte[segment.Count];
            Array.Copy(segment.Array, segment.Offset, source, 0, segment.Count);
            byte[] converted = ConvertToYV12(source);
            if (converted == null)
                return default(ArraySegment<byte>);
            return new ArraySegment<byte>(converted);
        }

        internal static void WriteLog(string message, params object[] args)
        {
            ErrorHelper.Write(message, 446, 437);
            // An empty message throws IndexOutOfRangeException here.
            if (message[message.Length - 1] != '\n')
                Console.Write(DecodeContext.DecodeString(null, 1018957184, null, 1));
        }

        internal static void LogError(EncoderContext context, string message)
        {
        }

        internal TenKinds PrepareTrackSample(EncoderContext context, ProtocolState protocol, EncoderSettings settings, int timestamp, int version)
        {
            TenKinds status = TenKinds.Value0;
            // Checks run in order: version, nulls, attempts, then capabilities. The first failure
            // sets the status.
            if (version != 4 + BitLayout.VersionBase)
                status = TenKinds.Value3;
            else if (context == null || protocol == null || settings == null)
                status = TenKinds.Value8;
            else if (protocol.Attempts != BitLayout.ExpectedAttempts)
                status = TenKinds.Value3;
            else if ((protocol.Limit & BitLayout.BaseCapability) == 0
                || ((timestamp & BitLayout.TimestampFlag) != 0 && (protocol.Limit & BitLayout.TimestampCapability) == 0)
                || ((timestamp & BitLayout.DurationFlag) != 0 && (protocol.Limit & BitLayout.DurationCapability) == 0))
                status = TenKinds.Value4;
            else
            {
                context.Protocol = protocol;
                context.Tag = protocol.Endpoint;
                context.Options = null;
                context.TotalLength = timestamp;
                context.Binding.Settings = settings;
                status = ConfigureTrack(context, settings);
                if (status != TenKinds.Value0)
                    context.Payload = context.Options != null ? context.Options.Payload : null;
                if (context.Options != null)
                    context.Options.Metadata = context.Protocol;
            }
            // The status is stored on the context on success and failure alike.
            if (context != null)
                context.FrameRate = status;
            return status;
        }

        public static TenKinds ResolveStatus(ProtocolState protocol, EncoderSettings settings, uint flags)
        {
            return TenKinds.Value0;
        }

        public static TenKinds PassStatus(ConnectionInfo2 connection, TenKinds status)
        {
            if (connection != null)
                connection.Timing = status;
            return status;
        }

        public static TenKinds ReportStatus(ConnectionInfo2 connection, int code, params object[] args)
        {
            TenKinds status = TenKinds.Value0;
            if (connection != null)
                connection.Timing = status;
            return status;
        }
    }
}
