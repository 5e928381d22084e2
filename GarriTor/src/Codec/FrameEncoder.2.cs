/*
 * Turns raw frames into an encoded byte stream. TryProcess runs setup once: it checks the
 * dimensions, rescales the bitrate, allocates a YV12 planar frame and builds the writer's session
 * through ConfigureStream. ConvertFrame then converts each input to YV12 and copies it into that
 * planar frame. It submits the frame through ResidueDecoder.ApplyFrame and drains the resulting
 * packets into the shared state buffer, returning a trimmed copy. ConvertFrame relies on the
 * writer that TryProcess creates, so TryProcess has to return true first. Prepare is a separate
 * path that validates the tables and flags before configuring a given writer.
 */
namespace Codec
{
    using GarriTor.ColorSpace;
    using GarriTor.MP4Toolkit;
    using GarriTor.Rtsp;
    using System;

    internal sealed class FrameEncoder
    {
        /// <summary>
        /// Shared by TryProcess and ConvertFrame: it holds the output buffer and its used length,
        /// the tables, the settings, the writer and the initialized flag.
        /// </summary>
        private GarriTor.MP4Toolkit.ColorParameterBox.EncoderState state;
        private int gotPackets;
        /// <summary>
        /// Counts frames that got through ApplyFrame; it is passed as the frame's timestamp, and
        /// while it is 0 the file header is written first.
        /// </summary>
        private int frameIndex;
        public int width;
        public int height;
        /// <summary>
        /// Chooses the conversion in ConvertFrame: YV12 passes through, RGB and RGBA are converted,
        /// and any other value makes ConvertFrame return null.
        /// </summary>
        public GarriTor.ColorSpace.ColorFormat colorFormat;
        private PlanarFrame frame;
        private HeaderInfo status;
        private System.IO.BinaryWriter writer;
        private byte[] headerBuffer;

        public FrameEncoder()
        {
            this.state = new GarriTor.MP4Toolkit.ColorParameterBox.EncoderState();
            // Initial output buffer; ConvertFrame grows it whenever a packet would not fit.
            this.state.Buffer = new byte[0x186a0];
            this.state.Tables = new EncoderTables();
            this.state.Settings = new EncoderSettings();
            this.headerBuffer = new byte[(int) CodecLimits.HeaderSize];
            this.state.Scratch = new byte[(int) CodecLimits.ScratchSize];
            this.frame = new PlanarFrame();
        }

        public void Reset(MediaFrame mediaFrame)
        {
        }

        public static void ClearContext(MediaFrame mediaFrame)
        {
        }

        public bool TryProcess()
        {
            if (this.state.Initialized)
            {
                return true;
            }
            // Both sides must be even and at least 16, so 640x480 passes while a width of 15 or
            // 641 is rejected before anything is allocated.
            if ((this.width < 0x10) || ((this.width % 2) != 0) || (this.height < 0x10) || ((this.height % 2) != 0))
            {
                LogMessage(ErrorResource.ObjectFactory.GetString(2, null, 0x3163715c, null), new object[0]);
                return false;
            }
            this.state.Writer = new IvfWriter();
            // Scales the default bitrate by the ratio of the frame area to the default settings'
            // area, computed in long so width times height times bitrate cannot overflow. It has
            // to run before Width and Height are overwritten below: defaults of 320x240 with a
            // 640x480 frame give four times the bitrate.
            this.state.Settings.Bitrate = (uint) ((((this.width * this.height) * (long) this.state.Settings.Bitrate) / this.state.Settings.Width) / this.state.Settings.Height);
            this.state.Settings.Width = (uint) this.width;
            this.state.Settings.Height = (uint) this.height;
            // A failed allocation is only logged; setup carries on.
            if (PlanarFrame.Create(ref this.frame, ChannelLayout.Yv12, (uint) this.width, (uint) this.height, 1) == null)
            {
                LogMessage(GarriTor.Rtsp.ContentType.GetString(6, null, typeof(GarriTor.MP4Toolkit.UnsupportedBox), 0x164a2e37), this.width, this.height);
            }
            this.state.Writer.Tables = this.state.Tables;
            this.state.Writer.Title = this.state.Tables.SpecName;
            this.state.Writer.Timestamp = 0L;
            this.state.Writer.Encoder.Settings = this.state.Settings;
            this.status = ConfigureStream(this.state.Writer, this.state.Settings);
            if (this.status != HeaderInfo.Ok)
            {
                return false;
            }
            // A nonzero FrameEnabled makes ConvertFrame hand the planar frame, rather than null,
            // to ApplyFrame.
            this.state.FrameEnabled = 1;
            this.gotPackets = 0;
            this.state.Initialized = true;
            return true;
        }

        /// <summary>
        /// Builds a fresh session and media frame, attaches them as the writer's sink, and sizes
        /// the payload buffer from the track. It then writes the header and keeps the decoder
        /// object that ResidueDecoder produces; any step that is not Ok is returned as the result.
        /// </summary>
        public static HeaderInfo ConfigureStream(IvfWriter writer, EncoderSettings settings)
        {
            SessionBase session = new SessionBase();
            MediaFrame mediaFrame = new MediaFrame(session);
            writer.Sink = session;
            writer.Sink.Offset = 200u;
            writer.Sink.Cookies = writer.Tables;
            writer.Sink.Owner = mediaFrame;
            writer.Sink.Timestamp = writer.Timestamp;
            // When the writer already has settings, the track gets its own EncoderSettings built
            // from the passed settings, and the writer switches to that object.
            if (writer.Encoder.Settings != null)
            {
                writer.Sink.Owner.Track = new EncoderSettings(settings);
                writer.Encoder.Settings = writer.Sink.Owner.Track;
            }
            EncoderSettings track = writer.Sink.Owner.Track;
            uint index = 0u;
            // Linear search that stops at the entry matching the track's format or at the first
            // entry whose Id is 0, so an unknown format ends on that terminating entry.
            while ((IvfWriter.Blocks[index].Id != 0) && (IvfWriter.Blocks[index].Id != track.FormatId))
            {
                index++;
            }
            mediaFrame.Counters = IvfWriter.Blocks[index].Counters;
            mediaFrame.Counters.Pool = mediaFrame.Pool.Handle;
            // Twice the size of one YV12 frame (width times height times 3/2), in uint arithmetic:
            // 640x480 gives 460800 times 2, which is 921600 bytes.
            mediaFrame.Sequence = ((((mediaFrame.Track.Width * mediaFrame.Track.Height) * 3u) / 2u) * 2u);
            // Floor for small frames: 16x16 gives only 768 bytes, which is raised to 4096.
            if (mediaFrame.Sequence < 0x1000u)
            {
                mediaFrame.Sequence = 0x1000u;
            }
            mediaFrame.Payload = new byte[mediaFrame.Sequence];
            mediaFrame.Rate = CodecLimits.DefaultRate;
            // The sink's chunk shares the payload array rather than copying it, with a single size
            // slot.
            writer.Sink.Meta.Chunk.data = mediaFrame.Payload;
            writer.Sink.Meta.Chunk.sizes = new int[1];
            ResidueDecoder.Setup();
            HeaderInfo result = ResidueDecoder.WriteHeader(mediaFrame, mediaFrame.Track, mediaFrame.Counters);
            if (result != HeaderInfo.Ok)
            {
                return result;
            }
            ResidueDecoder.CopyFrameInfo(writer.Sink.Owner.Config, writer.Sink.Owner.Track, writer.Sink.Owner.Counters);
            object decoder = ResidueDecoder.DecodeFrame(writer.Sink.Owner.Config);
            // Any object other than an LzmaDecoder turns an otherwise successful header into an
            // Error result.
            if (decoder is LzmaDecoder)
            {
                writer.Sink.Owner.Header = decoder as LzmaDecoder;
            }
            else
            {
                result = HeaderInfo.Error;
            }
            return result;
        }

        public static HeaderInfo CreateResult(ContainerContext context)
        {
            return HeaderInfo.Ok;
        }

        /// <summary>
        /// Returns null for an unsupported colour format or a failed ApplyFrame. Otherwise it
        /// returns the file header (first frame only), followed by a frame header and the data for
        /// each frame packet.
        /// </summary>
        public byte[] ConvertFrame(byte[] data)
        {
            ArraySegment<byte> converted;
            if (this.colorFormat == GarriTor.ColorSpace.ColorFormat.YV12)
            {
                converted = new ArraySegment<byte>(data);
            }
            else if (this.colorFormat == GarriTor.ColorSpace.ColorFormat.RGB)
            {
                converted = GarriTor.ColorSpace.ColorSpaceConversion.RGBToYV12(new ArraySegment<byte>(data), this.width, this.height);
            }
            else if (this.colorFormat == GarriTor.ColorSpace.ColorFormat.RGBA)
            {
                converted = GarriTor.ColorSpace.ColorSpaceConversion.ARGBToYV12(new ArraySegment<byte>(data), this.width, this.height);
            }
            else
            {
                return null;
            }
            // Copies the converted bytes to the planar frame's output, starting at the first
            // plane's offset.
            ByteParser.Copy<Array, Array>(converted.Array, converted.Offset, this.frame.Output, this.frame.Offsets[0], converted.Count, 0x211, 0x251);
            // Resetting the length means the buffer holds only this call's output.
            this.state.Length = 0;
            if (this.frameIndex == 0)
            {
                this.state.Writer.WriteFileHeader(this.state.Settings, 0u, this.state.Buffer, ref this.state.Length);
            }
            // The frame index serves as the timestamp and the duration is 1; when FrameEnabled is
            // 0, null is passed instead of the frame.
            if (ResidueDecoder.ApplyFrame(this.state.Writer, (this.state.FrameEnabled != 0) ? this.frame : null, (long) this.frameIndex, 1u, this.state.Flags, (uint) CodecLimits.Deadline) != HeaderInfo.Ok)
            {
                Report(this.state.Writer, GarriTor.Rtsp.ContentType.GetString(0, null, typeof(MessageSource), 0x164a2e2b));
                return null;
            }
            this.gotPackets = 0;
            LockedState packet;
            LockedState iterator = null;
            int position = 0;
            // FindSegment advances the position through the ref argument and returns null once no
            // packets remain.
            while ((packet = ResidueDecoder.FindSegment(this.state.Writer, iterator, ref position)) != null)
            {
                this.gotPackets = 1;
                if (packet.Line == RequestLine.FramePacket)
                {
                    // Reserves 12 bytes for the frame header plus the packet size. The buffer
                    // grows to the larger of double its size or the exact need: a 64-byte buffer
                    // holding 10 bytes, given a 100-byte packet, needs 122 and grows to 128.
                    if (this.state.Length + 12 + packet.Parser.Frame.Sizes[0] > this.state.Buffer.Length)
                        Array.Resize(ref this.state.Buffer, Math.Max(this.state.Buffer.Length * 2, this.state.Length + 12 + packet.Parser.Frame.Sizes[0]));
                    IvfWriter.WriteFrameHeader(packet, this.state.Buffer, ref this.state.Length);
                    ByteParser.Copy<Array, Array>(packet.Parser.Frame.Data, 0, this.state.Buffer, this.state.Length, packet.Parser.Frame.Sizes[0], 0x48, 8);
                    // Advances past the payload just copied, so the next packet's header lands
                    // after it.
                    this.state.Length += packet.Parser.Frame.Sizes[0];
                }
                string marker;
                // The marker depends on whether the packet is a frame packet with the key-frame
                // flag set.
                if ((packet.Line == RequestLine.FramePacket) && ((packet.Parser.Frame.Flags & CodecLimits.KeyFrameFlag) != 0))
                {
                    marker = StringCodec.DecodeString(0x54e6a9c2, 3, 7L);
                }
                else
                {
                    marker = StringCodec.DecodeString(0x54e6a9c1, 4, 0L);
                }
                Guard.Write<string>(marker, 0x270, '\u0201');
            }
            // Reached only on success, so a failed frame is not counted.
            this.frameIndex++;
            // Returns a copy trimmed to the used length, because the state buffer is reused on the
            // next call.
            byte[] result = new byte[this.state.Length];
            Array.Copy(this.state.Buffer, result, this.state.Length);
            return result;
        }

        public ArraySegment<byte> ConvertSegment(ArraySegment<byte> segment)
        {
            // Only the segment's Count bytes from its Offset are converted. A failed conversion
            // gives an empty segment.
            byte[] source = new byte[segment.Count];
            Array.Copy(segment.Array, segment.Offset, source, 0, segment.Count);
            byte[] converted = this.ConvertFrame(source);
            if (converted == null)
                return default(ArraySegment<byte>);
            return new ArraySegment<byte>(converted);
        }

        /// <summary>
        /// Writes the message, then writes an extra string to the console when the message's last
        /// character is not a newline.
        /// </summary>
        internal static void LogMessage(string message, params object[] args)
        {
            Guard.Write<string>(message, 0x3c9, '\u03b8');
            if (GarriTor.MP4Toolkit.UnsupportedBox.CharAt<string>(message, AudioSampleEntryBox.GetTextLength<string>(message, 360, 380) - 1, '\u0347', 0x33b) != '\n')
            {
                Console.Write(GarriTor.MP4Toolkit.VisualSampleEntry.GetString(null, 7, 0x2b2c1b8e));
            }
        }

        internal static void Report(IvfWriter writer, string message)
        {
        }

        /// <summary>
        /// Runs its checks in order and the first failure decides the result: the ABI version must
        /// equal 4 plus AbiVersion, the three arguments must be non-null, the tables' depth must
        /// match, and the encoder capability must be present. The PSNR and output-partition flags
        /// each also need their matching capability bit.
        /// </summary>
        internal HeaderInfo Prepare(IvfWriter writer, EncoderTables tables, EncoderSettings settings, int flags, int version)
        {
            HeaderInfo result = HeaderInfo.Ok;
            if (version != (4 + CodecLimits.AbiVersion))
            {
                result = HeaderInfo.AbiMismatch;
            }
            else if ((writer == null) || (tables == null) || (settings == null))
            {
                result = HeaderInfo.InvalidParameter;
            }
            else if (tables.Depth != CodecLimits.InternalAbiVersion)
            {
                result = HeaderInfo.AbiMismatch;
            }
            else if ((tables.MaxSize & CodecLimits.EncoderCapability) == 0)
            {
                result = HeaderInfo.Incapable;
            }
            else if (((flags & CodecLimits.UsePsnr) != 0) && ((tables.MaxSize & CodecLimits.PsnrCapability) == 0))
            {
                result = HeaderInfo.Incapable;
            }
            else if (((flags & CodecLimits.UseOutputPartition) != 0) && ((tables.MaxSize & CodecLimits.OutputPartitionCapability) == 0))
            {
                result = HeaderInfo.Incapable;
            }
            else
            {
                writer.Tables = tables;
                writer.Title = tables.SpecName;
                writer.Sink = null;
                // The flags are stored as the writer's timestamp, which ConfigureStream copies to
                // the new sink.
                writer.Timestamp = flags;
                writer.Encoder.Settings = settings;
                result = ConfigureStream(writer, settings);
                if (result != HeaderInfo.Ok)
                {
                    // On failure, the writer keeps the sink's data as its header buffer when a
                    // sink exists.
                    writer.HeaderBuffer = (writer.Sink != null) ? writer.Sink.Data : null;
                }
                if (writer.Sink != null)
                {
                    writer.Sink.Cookies = writer.Tables;
                }
            }
            // The result is recorded on any non-null writer, failures included.
            if (writer != null)
            {
                writer.Frame = result;
            }
            return result;
        }

        public static HeaderInfo Initialize(EncoderTables tables, EncoderSettings settings, uint version)
        {
            return HeaderInfo.Ok;
        }

        /// <summary>
        /// Records the given result on the context when there is one and passes it back unchanged.
        /// </summary>
        public static HeaderInfo Attach(ContainerContext context, HeaderInfo result)
        {
            if (context != null)
            {
                context.Frame = result;
            }
            return result;
        }

        /// <summary>
        /// The code and arguments are ignored; the result is always Ok and is recorded on a
        /// non-null context.
        /// </summary>
        public static HeaderInfo Select(ContainerContext context, int code, params object[] args)
        {
            HeaderInfo result = HeaderInfo.Ok;
            if (context != null)
            {
                context.Frame = result;
            }
            return result;
        }
    }
}
