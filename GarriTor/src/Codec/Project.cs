/*
 * ImageEncoder takes raw frames in a configured color format, converts them to YV12 when needed,
 * passes them through the rate controller, and collects the frame packets it returns into one byte
 * stream per call. Start must succeed before ConvertFrame is used. Start checks the dimensions,
 * rescales the target bitrate and builds the writer context through BuildSample. ConvertFrame
 * writes a file header only while FrameCount is zero, then appends a 12-byte frame header and the
 * payload for each frame packet to a reused buffer. Process is a second, checked route to
 * BuildSample that first validates the version and the codec capabilities.
 */
using System;
namespace Codec {
internal sealed class ImageEncoder {
    private System.IO.BinaryWriter writer;
    public GarriTor.ColorSpace.ColorFormat Format;
    public int Width;
    public int Height;
    private byte[] frameBuffer;
    private IvfWriter ivfWriter;
    private CodecRegistry2 registry;
    private byte[] headerBuffer;
    private TrackBuilder track;
    private ResultCode lastResult;
    private GarriTor.Rtsp.RTPInfo.EncoderState state;
    public void Reset(FrameState frame) {
    }
    public static void Release(FrameState frame) {
    }
    /// <summary>
    /// Once Initialized is set, this returns true at once, so repeated calls never rebuild the
    /// writer. Width and height must each be at least 16 and even; otherwise it logs a message and
    /// returns false without changing any state.
    /// </summary>
    public bool Start() {
        if (state.Initialized)
            return true;
        if (Width < 16 || Width % 2 != 0 || Height < 16 || Height % 2 != 0) {
            LogMessage(GarriTor.Container.FLVVideoTag.Ⴗ(1886735176, null, 6));
            return false;
        }
        ivfWriter = new IvfWriter();
        // Scales the bitrate by the ratio of the new frame area to the area currently configured,
        // with the product taken as long. For example, 1000 at 320x240 moved to 640x480 gives
        // 640*480*1000/320/240 = 4000.
        state.Config.TargetBitrate = (uint)(Width * Height * (long)state.Config.TargetBitrate / state.Config.Width / state.Config.Height);
        state.Config.Width = (uint)Width;
        state.Config.Height = (uint)Height;
        // A null result is only logged, and Start carries on.
        if (TrackBuilder.Create(ref track, MediaKind.Yv12, (uint)Width, (uint)Height, 1u) == null)
            LogMessage(GarriTor.MP4Toolkit.SampleToChunkEntry.Ⴃ(1899989125, 5, typeof(GarriTor.MotionJpeg.HttpMJpegServer)), Width, Height);
        ivfWriter.Header = registry;
        ivfWriter.FourCc = registry.Label;
        ivfWriter.Timestamp = 0;
        ivfWriter.Index.Settings = state.Config;
        // On failure the code is kept in lastResult and Initialized stays false, so a later Start
        // runs the setup again.
        lastResult = BuildSample(ivfWriter, state.Config);
        if (lastResult != ResultCode.Ok)
            return false;
        // A nonzero ImageReady makes ConvertFrame hand the track to ForwardInvoke.
        state.ImageReady = 1;
        state.GotData = 0;
        state.Initialized = true;
        return true;
    }
    /// <summary>
    /// Creates fresh frame state and links it into context.Footer. The settings are copied into a
    /// new VideoSettings only when context.Index.Settings is non-null.
    /// </summary>
    public static ResultCode BuildSample(IvfWriter context, VideoSettings settings) {
        ResultCode result = ResultCode.Ok;
        FrameStateBase frameBase = new FrameStateBase();
        FrameState frame = new FrameState(frameBase);
        context.Footer = frameBase;
        context.Footer.Id = 200u;
        context.Footer.Header = context.Header;
        context.Footer.Owner = frame;
        context.Footer.Position = context.Timestamp;
        if (context.Index.Settings != null) {
            frame.Decoder = new VideoSettings(settings);
            context.Index.Settings = frame.Decoder;
        }
        VideoSettings current = frame.Decoder;
        uint index = 0;
        // Walks the static block table until it finds an entry whose Usage matches or is 0. The
        // zero entry ends the search and is used when nothing matches.
        while (IvfWriter.Blocks[index].Usage != 0 && IvfWriter.Blocks[index].Usage != current.Usage)
            index++;
        frame.Timing = IvfWriter.Blocks[index].Config;
        frame.Timing.Packets = frame.Table.Packets;
        // Sizes the scratch array at twice one YV12 frame, with a floor of 4096 bytes. For
        // example, 640x480 gives 460800*2 = 921600, while 16x16 gives 768 and is raised to 4096.
        frame.Crc = frame.Decoder.Width * frame.Decoder.Height * 3u / 2u * 2u;
        if (frame.Crc < 4096u)
            frame.Crc = 4096u;
        frame.Scratch = new byte[frame.Crc];
        frame.Flags = RateLimits.DefaultFlags;
        // The output chunk points at the scratch array itself.
        context.Footer.Options.Output.data = frame.Scratch;
        context.Footer.Options.Output.offsets = new int[1];
        RateController.InitializeOnce();
        // If validation fails, the method returns before ApplyConfig runs and frame.Encoder stays
        // unset.
        result = RateController.ValidateConfig(frame, frame.Decoder, frame.Timing);
        if (result != ResultCode.Ok)
            return result;
        RateController.ApplyConfig(frame.Header2, frame.Decoder, frame.Timing);
        Encoder encoder = RateController.BuildDecoderState(frame.Header2);
        if (encoder == null)
            return ResultCode.MemoryError;
        frame.Encoder = encoder;
        return result;
    }
    public static ResultCode ClearSource(StreamState stream) {
        ResultCode result = ResultCode.Ok;
        return result;
    }
    /// <summary>
    /// The default format is passed through unchanged, RGB and RGBA are converted to YV12, and any
    /// other format returns null before any state changes.
    /// </summary>
    public byte[] ConvertFrame(byte[] frame) {
        ArraySegment<byte> image;
        if (Format == default(GarriTor.ColorSpace.ColorFormat))
            image = new ArraySegment<byte>(frame);
        else if (Format == GarriTor.ColorSpace.ColorFormat.RGB)
            image = GarriTor.ColorSpace.ColorSpaceConversion.RGBToYV12(new ArraySegment<byte>(frame), Width, Height);
        else if (Format == GarriTor.ColorSpace.ColorFormat.RGBA)
            image = GarriTor.ColorSpace.ColorSpaceConversion.ARGBToYV12(new ArraySegment<byte>(frame), Width, Height);
        else
            return null;
        // Writes the image into the track's output at its first offset, so the track must already
        // have been set up by Start.
        Array.Copy(image.Array, image.Offset, track.Output, track.offsets[0], image.Count);
        state.FrameLength = 0;
        if (state.FrameCount == 0)
            ivfWriter.WriteFileHeader(state.Config, 0u, frameBuffer, ref state.FrameLength);
        // FrameCount is used as the timestamp, with a duration of 1. On failure, null is returned
        // and FrameCount does not advance.
        if (RateController.ForwardInvoke(ivfWriter, state.ImageReady != 0 ? track : null, (long)state.FrameCount, 1u, state.EncodeFlags, (uint)RateLimits.Deadline) != ResultCode.Ok) {
            Notify(ivfWriter, GarriTor.Network.TransportCompletionParameters.Ⴓ(null, 6, 1182849914, null));
            return null;
        }
        state.GotData = 0;
        PowerCalculator packet = new PowerCalculator();
        PowerCalculator previous = null;
        int iterator = 0;
        // Drains packets until null is returned, with iterator carrying the position between
        // calls. Packets that are not frames still set GotData but are skipped.
        while ((packet = RateController.CommitEntry(ivfWriter, previous, ref iterator)) != null) {
            state.GotData = 1;
            if (packet.Shape != Shape.Frame)
                continue;
            // Each frame needs 12 header bytes plus its payload. The buffer grows to twice its
            // size or to the exact need, whichever is larger. For example, a 100000-byte buffer
            // holding 99990 bytes that must take a 50-byte payload needs 100052, so it grows to
            // 200000.
            if (state.FrameLength + 12 + packet.Context.Frame.Sizes[0] > frameBuffer.Length)
                Array.Resize(ref frameBuffer, Math.Max(frameBuffer.Length * 2, state.FrameLength + 12 + packet.Context.Frame.Sizes[0]));
            IvfWriter.WriteFrameHeader(packet, frameBuffer, ref state.FrameLength);
            Array.Copy(packet.Context.Frame.Data, 0, frameBuffer, state.FrameLength, packet.Context.Frame.Sizes[0]);
            state.FrameLength += packet.Context.Frame.Sizes[0];
            string mark;
            if (packet.Shape != default(Shape) || (packet.Context.Frame.Flags & RateLimits.KeyFrameFlag) != 0)
                mark = StringTable.DecodeString(5, 'c', 683161696);
            else
                mark = StringTable.DecodeString(4, '\u0091', 683161693);
            Console.Write(mark);
        }
        // The count advances after any successful encode, even if no frame packet came out. The
        // exact-length copy is returned because frameBuffer is overwritten on the next call.
        state.FrameCount++;
        byte[] result = new byte[state.FrameLength];
        Array.Copy(frameBuffer, result, state.FrameLength);
        return result;
    }
    /// <summary>
    /// Copies the segment into its own array because ConvertFrame reads the whole array. A null
    /// result becomes a default segment whose Array is null.
    /// </summary>
    public ArraySegment<byte> ConvertSegment(ArraySegment<byte> segment) {
        byte[] source = new byte[segment.Count];
        Array.Copy(segment.Array, segment.Offset, source, 0, segment.Count);
        byte[] converted = ConvertFrame(source);
        if (converted == null)
            return default(ArraySegment<byte>);
        ArraySegment<byte> result = new ArraySegment<byte>(converted);
        return result;
    }
    /// <summary>
    /// Writes the message, then a decoded suffix unless the message already ends with a newline.
    /// </summary>
    internal static void LogMessage(string message, params object[] args) {
        Console.Write(message);
        if (message[message.Length - 1] == '\n')
            return;
        Console.Write(StringTable.DecodeString(1, 'î', 683162417));
    }
    internal static void Notify(IvfWriter context, string message) {
    }
    /// <summary>
    /// Checks run in order (version equals 4 + AbiVersion, non-null arguments, registry level,
    /// encoder capability, then the XMA and PSNR flags against their capabilities), and the first
    /// failure decides the result. The outcome is stored in context.Config whenever context is
    /// non-null, failures included.
    /// </summary>
    internal ResultCode Process(IvfWriter context, CodecRegistry2 codecRegistry, VideoSettings settings, int flags, int version) {
        ResultCode result = ResultCode.Ok;
        if (version != 4 + RateLimits.AbiVersion)
            result = ResultCode.AbiMismatch;
        else if (context == null || codecRegistry == null || settings == null)
            result = ResultCode.InvalidParameter;
        else if (codecRegistry.Level != RateLimits.InternalAbiVersion)
            result = ResultCode.AbiMismatch;
        else if ((codecRegistry.Flags & RateLimits.EncoderCapability) == 0)
            result = ResultCode.Incapable;
        else if ((flags & RateLimits.XmaFlag) != 0 && (codecRegistry.Flags & RateLimits.XmaCapability) == 0)
            result = ResultCode.Incapable;
        else if ((flags & RateLimits.PsnrFlag) != 0 && (codecRegistry.Flags & RateLimits.PsnrCapability) == 0)
            result = ResultCode.Incapable;
        else {
            context.Header = codecRegistry;
            context.FourCc = codecRegistry.Label;
            context.Footer = null;
            // The flags value is stored in Timestamp, which BuildSample then copies into the
            // footer Position.
            context.Timestamp = flags;
            context.Index.Settings = settings;
            result = BuildSample(context, settings);
            if (result != ResultCode.Ok)
                context.Payload = context.Footer != null ? context.Footer.Payload : null;
            if (context.Footer != null)
                context.Footer.Header = context.Header;
        }
        if (context != null)
            context.Config = result;
        return result;
    }
    public static ResultCode Allocate(CodecRegistry2 codecRegistry, VideoSettings settings, uint size) {
        return ResultCode.Ok;
    }
    /// <summary>
    /// Records the given result on the stream and returns it unchanged; a null stream only skips
    /// the recording.
    /// </summary>
    public static ResultCode Finish(StreamState stream, ResultCode result) {
        if (stream == null)
            return result;
        stream.Source = result;
        return result;
    }
    /// <summary>
    /// Records Ok on the stream whatever id and args are passed.
    /// </summary>
    public static ResultCode Commit(StreamState stream, int id, params object[] args) {
        ResultCode result = ResultCode.Ok;
        if (stream == null)
            return result;
        stream.Source = result;
        return result;
    }
    /// <summary>
    /// Config starts as a new VideoSettings, whose Width and Height are the divisors in Start's
    /// bitrate scaling.
    /// </summary>
    public ImageEncoder() {
        // Reused for every call, and grown when a frame's data does not fit.
        frameBuffer = new byte[100000];
        registry = new CodecRegistry2();
        VideoSettings settings = new VideoSettings();
        state.Config = settings;
        headerBuffer = new byte[(int)RateLimits.HeaderBufferSize];
        byte[] packetBuffer = new byte[(int)RateLimits.PacketBufferSize];
        state.PacketBuffer = packetBuffer;
        track = new TrackBuilder();
    }
}
internal sealed class ChunkBuffer {
    public byte[] data;
    public int Offset;
    public int[] offsets;
    public ChunkBuffer() {
    }
    /// <summary>
    /// Copies source.offsets[0] bytes into the existing data array, so data must already be at
    /// least that long. Does nothing when the source has no data. The offsets array is shared with
    /// the source rather than copied.
    /// </summary>
    public void CopyFrom(ChunkBuffer source) {
        if (source.data == null)
            return;
        Array.Copy(source.data, data, source.offsets[0]);
        Offset = 0;
        offsets = source.offsets;
    }
}
}
