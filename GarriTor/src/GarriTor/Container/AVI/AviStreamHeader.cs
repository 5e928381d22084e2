using System;
using System.IO;

namespace GarriTor.Container.AVI
{
    /// <summary>
    /// 'strh': the AVISTREAMHEADER of one stream (56 bytes): type and handler FourCCs, flags, the
    /// time base DwScale/DwRate and the length in those units.
    /// </summary>
    internal class AviStreamHeader
    {
        public AviStreamHeader(BinaryReader reader)
        {
            FccType = RiffFourCc.CreateAndRead(reader);
            FccHandler = RiffFourCc.CreateAndRead(reader);
            DwFlags = reader.ReadUInt32();
            WPriority = reader.ReadUInt16();
            WLanguage = reader.ReadUInt16();
            DwInitialFrames = reader.ReadUInt32();
            DwScale = reader.ReadUInt32();
            DwRate = reader.ReadUInt32();
            DwStart = reader.ReadUInt32();
            DwLength = reader.ReadUInt32();
            DwSuggestedBufferSize = reader.ReadUInt32();
            DwQuality = reader.ReadUInt32();
            DwSampleSize = reader.ReadUInt32();
            RcFrameLeft = reader.ReadInt16();
            RcFrameTop = reader.ReadInt16();
            RcFrameRight = reader.ReadInt16();
            RcFrameBottom = reader.ReadInt16();
        }

        public RiffFourCc FccType { get; }
        public RiffFourCc FccHandler { get; }
        public uint DwFlags { get; }
        public ushort WPriority { get; }
        public ushort WLanguage { get; }
        public uint DwInitialFrames { get; }
        public uint DwScale { get; }
        public uint DwRate { get; }
        public uint DwStart { get; }
        public uint DwLength { get; }
        public uint DwSuggestedBufferSize { get; }
        public uint DwQuality { get; }
        public uint DwSampleSize { get; }
        public short RcFrameLeft { get; }
        public short RcFrameTop { get; }
        public short RcFrameRight { get; }
        public short RcFrameBottom { get; }

        /// <summary>One unit of the stream's time base: DwScale / DwRate seconds.</summary>
        public TimeSpan FrameDuration
        {
            get { return DwRate == 0 ? TimeSpan.Zero : TimeSpan.FromTicks((long)(TimeSpan.TicksPerSecond * (double)DwScale / DwRate)); }
        }

        /// <summary>The stream's length, DwLength units of FrameDuration.</summary>
        public TimeSpan TotalStreamDuration
        {
            get { return DwRate == 0 ? TimeSpan.Zero : TimeSpan.FromTicks((long)(TimeSpan.TicksPerSecond * (double)DwLength * DwScale / DwRate)); }
        }
    }

    /// <summary>VIDEO_FIELD_DESC of the OpenDML 'vprp' chunk: the layout of one video field.</summary>
    internal class VideoFieldDescriptor
    {
        public VideoFieldDescriptor(BinaryReader reader)
        {
            CompressedBmHeight = reader.ReadUInt32();
            CompressedBmWidth = reader.ReadUInt32();
            ValidBmHeight = reader.ReadUInt32();
            ValidBmWidth = reader.ReadUInt32();
            ValidBmXOffset = reader.ReadUInt32();
            ValidBmYOffset = reader.ReadUInt32();
            VideoXOffsetInT = reader.ReadUInt32();
            VideoYValidStartLine = reader.ReadUInt32();
        }

        public uint CompressedBmHeight { get; }
        public uint CompressedBmWidth { get; }
        public uint ValidBmHeight { get; }
        public uint ValidBmWidth { get; }
        public uint ValidBmXOffset { get; }
        public uint ValidBmYOffset { get; }
        public uint VideoXOffsetInT { get; }
        public uint VideoYValidStartLine { get; }
    }

    /// <summary>wFormatTag values of the compressed audio formats the AVI reader maps to codecs.</summary>
    internal enum WaveFormatChunkTag : short
    {
        tag_mp3 = 0x0055,
        tag_aac = 0x00FF,
        tag_ac3 = 0x2000,
        tag_dts = 0x2001
    }
}
