using GarriTor.Adaptive.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
namespace GarriTor.Container.AVI
{
    #region RiffStreamList
    /// <summary>
    /// File elements
    /// </summary>
    internal class RiffStreamList
    {

        /// <summary>
        /// Element description instance
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly RiffElement descriptorElement;
        /// <summary>
        /// Reader.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly BinaryReader reader;

        /// <summary>
        /// 'Vprp'
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private VideoPropertyHeader videoPropertyHeader;
        /// <summary>
        /// 'strh'
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AviStreamHeader aviStreamHeader;
        /// <summary>
        /// 'STRF' 'RGB '
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private BitmapInfoheader bitmapInfoheader;
        /// <summary>
        /// 'STRF' 'auds'
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private WaveFormatExtensible waveFormatExtensible;
        /// <summary>
        /// 'indx'|'idx1
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AviStandardIndexBase index;

        /// <summary>
        /// Init instance.
        /// </summary>
        public RiffStreamList(BinaryReader reader, RiffElement descriptorElement)
        {
            this.reader = reader;
            this.descriptorElement = descriptorElement;
        }
        /// <summary>
        /// 'strh'
        /// </summary>
        public AviStreamHeader AviStreamHeader
        {
            get { return aviStreamHeader; }
            private set { aviStreamHeader = value; }
        }
        /// <summary>
        /// 'STRF' 'RGB '
        /// </summary>
        public BitmapInfoheader BitmapInfoheader
        {
            get { return bitmapInfoheader; }
            private set { bitmapInfoheader = value; }
        }
        /// <summary>
        /// 'STRF' 'auds'
        /// </summary>
        public WaveFormatExtensible WaveFormatExtensible
        {
            get { return waveFormatExtensible; }
            private set { waveFormatExtensible = value; }
        }
        /// <summary>
        /// 'indx'|'idx1'
        /// </summary>
        public AviStandardIndexBase Index
        {
            get { return index; }
            private set { index = value; }
        }

        /// <summary>
        /// Parse class.
        /// </summary>
        public bool Parse()
        {
            var subEndPos = reader.BaseStream.Position + this.descriptorElement.Size - 4;
            while (reader.BaseStream.Position < subEndPos)
            {
                RiffElement descriptorElementInner = new RiffElement(this.reader);

                switch (descriptorElementInner.FourCc.Value.ToUpper())
                {
                    case "STRH":
                        AviStreamHeader = new AviStreamHeader(this.reader);
                        break;
                    case "STRF":
                        {
                            if (AviStreamHeader.FccType.Value.ToUpper() == "VIDS")//setup video format
                            {
                                this.BitmapInfoheader = new BitmapInfoheader(this.reader);
                            }
                            if (AviStreamHeader.FccType.Value.ToUpper() == "AUDS")//setup audio format
                            {
                                WaveFormatExtensible = WaveFormatExtensible.CreateFrom(this.reader);
                            }
                            descriptorElementInner.Skip();
                            break;
                        }
                    case "VPRP":
                        videoPropertyHeader = new VideoPropertyHeader(this.reader);
                        break;
                    case "INDX":
                        {
                            Index = new AviStandardIndexBase(this.reader, descriptorElementInner);
                            break;
                        }
                    case "IDX1":
                        { descriptorElementInner.Skip(); break; }
                    default:
                        descriptorElementInner.Skip();
                        break;
                }
            }
            return true;
        }
    }
    #endregion

    #region VideoPropertyHeader

    /// <summary>
    /// Structure used by the video drivers that support the VIDEO_FORMAT_TOKEN to advise AVIFile of the default video format.
    /// OpenDML-specific structure
    /// </summary>
    internal class VideoPropertyHeader
    {
        /// <summary>
        /// Describes the organisation of each video field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly IList<VideoFieldDescriptor> fieldInfo;

        /// <summary>
        /// Number of VIDEO_FIELD_DESC structures.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly uint nbFieldPerFrame;
        /// <summary>
        /// Ratio indicated in DWORD aspect ratio.
        /// This is denoted in the form: (x<<16 + y)
        /// e.g. 0x00040003 indicates a 4:3 aspect ratio.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint dwFrameAspectRatio;

        /// <summary>
        /// Vertical height in lines of individual frames.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint dwFrameHeightInLines;

        /// <summary>
        /// Horizontal width in pixels of individual frames.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint dwFrameWidthInPixels;
        /// <summary>
        /// Horizontal total in T. This can be used to help more accurately specify the video sample size.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint dwHTotalInT;
        /// <summary>
        /// The vertical refresh rate of the uncompressed video format.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint dwVerticalRefreshRate;
        /// <summary>
        /// Vertical total in lines. This can be used to help more accurately specify the video sample size.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint dwVTotalInLines;
        /// <summary>
        /// Video format token.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private VideoFormatTokenType videoFormatToken;
        /// <summary>
        /// Video standard.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private VideoStandardType videoStandard;
        /// <summary>
        /// Read struct data.
        /// </summary>
        public VideoPropertyHeader(BinaryReader reader)
        {
            this.fieldInfo = new List<VideoFieldDescriptor>();
            VideoFormatToken = (VideoFormatTokenType)(int)reader.ReadUInt32();
            VideoStandard = (VideoStandardType)(int)reader.ReadUInt32();
            DwVerticalRefreshRate = reader.ReadUInt32();
            DwHTotalInT = reader.ReadUInt32();
            DwVTotalInLines = reader.ReadUInt32();
            DwFrameAspectRatio = reader.ReadUInt32();
            DwFrameWidthInPixels = reader.ReadUInt32();
            DwFrameHeightInLines = reader.ReadUInt32();
            nbFieldPerFrame = reader.ReadUInt32();
            //Specification info
            for (int index = 0; index < this.NbFieldPerFrame; index++)
            {
                FieldInfo.Add(new VideoFieldDescriptor(reader));
            }
        }

        /// <summary>
        /// Create a list of VIDEO_FIELD_DESC structures. This list should have one entry for each field of video.
        /// </summary>
        public IList<VideoFieldDescriptor> FieldInfo
        {
            get { return fieldInfo; }
        }

        /// <summary>
        /// Number of VIDEO_FIELD_DESC structures.
        /// </summary>
        public uint NbFieldPerFrame
        {
            get { return nbFieldPerFrame; }
        }
        /// <summary>
        /// Ratio indicated in DWORD aspect ratio.
        /// This is denoted in the form: (x<<16 + y)
        /// e.g. 0x00040003 indicates a 4:3 aspect ratio.
        /// </summary>
        public uint DwFrameAspectRatio
        {
            get { return dwFrameAspectRatio; }
            set
            {
                dwFrameAspectRatio = value;
            }
        }
        /// <summary>
        /// Vertical height in lines of individual frames.
        /// </summary>
        public uint DwFrameHeightInLines
        {
            get { return dwFrameHeightInLines; }
            set
            {
                dwFrameHeightInLines = value;
            }
        }
        /// <summary>
        /// Horizontal width in pixels of individual frames.
        /// </summary>
        public uint DwFrameWidthInPixels
        {
            get { return dwFrameWidthInPixels; }
            set { dwFrameWidthInPixels = value; }
        }
        /// <summary>
        /// Horizontal total in T. This can be used to help more accurately specify the video sample size.
        /// </summary>
        public uint DwHTotalInT
        {
            get { return dwHTotalInT; }
            set { dwHTotalInT = value; }
        }
        /// <summary>
        /// The vertical refresh rate of the uncompressed video format.
        /// </summary>
        public uint DwVerticalRefreshRate
        {
            get { return dwVerticalRefreshRate; }
            set { dwVerticalRefreshRate = value; }
        }
        /// <summary>
        /// Vertical total in lines. This can be used to help more accurately specify the video sample size.
        /// </summary>
        public uint DwVTotalInLines
        {
            get { return dwVTotalInLines; }
            set { dwVTotalInLines = value; }
        }
        /// <summary>
        /// Video format token.
        /// </summary>
        public VideoFormatTokenType VideoFormatToken
        {
            get { return videoFormatToken; }
            set { videoFormatToken = value; }
        }
        /// <summary>
        /// Video standard.
        /// </summary>
        public VideoStandardType VideoStandard
        {
            get { return videoStandard; }
            set { videoStandard = value; }
        }
    }
    #endregion
}
