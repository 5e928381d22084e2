using System;
using System.IO;

namespace GarriTor.Container
{
    /// <summary>channel_mode of an MPEG audio frame header.</summary>
    public enum ChannelMode
    {
        Stereo = 0,
        JointStereo = 1,
        DualChannel = 2,
        Mono = 3
    }

    /// <summary>
    /// One MPEG-1/2/2.5 audio frame (layer I, II or III) as stored in an MP3 file: the header
    /// fields and the whole frame's bytes.
    /// </summary>
    public class Mp3StorageFrame
    {
        private static readonly int[,] BitratesKbps =
        {
            { 0, 32, 64, 96, 128, 160, 192, 224, 256, 288, 320, 352, 384, 416, 448 }, // V1 L1
            { 0, 32, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384 },    // V1 L2
            { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 },     // V1 L3
            { 0, 32, 48, 56, 64, 80, 96, 112, 128, 144, 160, 176, 192, 224, 256 },    // V2 L1
            { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 }          // V2 L2, L3
        };

        private static readonly int[] SampleRatesV1 = { 44100, 48000, 32000 };

        public MpegAudioVersion Version { get; private set; }
        public MpegAudioLayer Layer { get; private set; }
        public int Bitrate { get; private set; }
        public int Samplerate { get; private set; }
        public ChannelMode ChannelMode { get; private set; }
        public int FrameLength { get; private set; }
        public int SampleCount { get; private set; }
        public byte[] RawData { get; private set; }

        /// <summary>
        /// Reads the next frame, skipping bytes up to its sync word; null at the end of the stream
        /// or when no whole frame is left.
        /// </summary>
        public static Mp3StorageFrame CreateFrom(Stream stream)
        {
            var header = new byte[4];
            while (true)
            {
                var start = stream.Position;
                if (stream.Read(header, 0, 4) < 4)
                    return null;
                var frame = ParseHeader(header);
                if (frame == null)
                {
                    stream.Position = start + 1;
                    continue;
                }
                frame.RawData = new byte[frame.FrameLength];
                Array.Copy(header, frame.RawData, 4);
                if (stream.Read(frame.RawData, 4, frame.FrameLength - 4) < frame.FrameLength - 4)
                    return null;
                return frame;
            }
        }

        private static Mp3StorageFrame ParseHeader(byte[] h)
        {
            if (h[0] != 0xFF || (h[1] & 0xE0) != 0xE0)
                return null;
            var version = (MpegAudioVersion)((h[1] >> 3) & 3);
            var layer = (MpegAudioLayer)((h[1] >> 1) & 3);
            var bitrateIndex = (h[2] >> 4) & 0x0F;
            var rateIndex = (h[2] >> 2) & 3;
            if (version == MpegAudioVersion.Reserved || layer == MpegAudioLayer.Reserved || bitrateIndex == 0 || bitrateIndex == 15 || rateIndex == 3)
                return null;
            var padding = (h[2] >> 1) & 1;
            var v1 = version == MpegAudioVersion.Version1;
            int row;
            if (v1)
                row = layer == MpegAudioLayer.Layer1 ? 0 : layer == MpegAudioLayer.Layer2 ? 1 : 2;
            else
                row = layer == MpegAudioLayer.Layer1 ? 3 : 4;
            var frame = new Mp3StorageFrame
            {
                Version = version,
                Layer = layer,
                Bitrate = BitratesKbps[row, bitrateIndex] * 1000,
                Samplerate = SampleRatesV1[rateIndex] / (v1 ? 1 : version == MpegAudioVersion.Version2 ? 2 : 4),
                ChannelMode = (ChannelMode)((h[3] >> 6) & 3)
            };
            if (layer == MpegAudioLayer.Layer1)
            {
                frame.SampleCount = 384;
                frame.FrameLength = (12 * frame.Bitrate / frame.Samplerate + padding) * 4;
            }
            else
            {
                frame.SampleCount = layer == MpegAudioLayer.Layer3 && !v1 ? 576 : 1152;
                frame.FrameLength = frame.SampleCount / 8 * frame.Bitrate / frame.Samplerate + padding;
            }
            return frame.FrameLength > 4 ? frame : null;
        }
    }
}
