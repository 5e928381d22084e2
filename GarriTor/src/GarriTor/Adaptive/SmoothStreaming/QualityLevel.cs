/*
 * Reads one Smooth Streaming QualityLevel manifest element into typed properties, filling absent
 * numeric attributes with defaults. When an element has a WaveFormatEx blob but no
 * CodecPrivateData, the constructor decodes that blob and takes the audio format values from it.
 * ToTrackInfo uses the parent StreamIndex's Type and SubType, together with FourCC, to build an
 * audio or video track description, turning the hex CodecPrivateData into decoder data. ToXml
 * calls ToTrackInfo to decide which attribute set to write back. The parent is fixed at
 * construction and is read only by ToTrackInfo.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using GarriTor.Adaptive.Common;
using GarriTor.Helpers;

namespace GarriTor.Adaptive.SmoothStreaming
{
    public class QualityLevel
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly StreamIndex parent;

        /// <summary>
        /// Nullable, but the XML constructor always stores a value (0 when the attribute is
        /// absent), so it is null only after the parent-only constructor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint? index;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint bitrate;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint maxWidth;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint maxHeight;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string codecPrivateData;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint samplingRate;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint channels;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint bitsPerSample;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint packetSize;

        /// <summary>
        /// Left null when the AudioTag attribute is absent; ToXml relies on this to leave the
        /// attribute out.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint? audioTag;

        /// <summary>
        /// Set to 4 by the XML constructor when NALUnitLengthField is absent, but stays 0 after the
        /// parent-only constructor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint nalUnitLengthField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fourCc;

        /// <summary>
        /// Each numeric attribute that is missing becomes 0, except AudioTag (stays null) and
        /// NALUnitLengthField (becomes 4). The WaveFormatEx step runs last so that it can overwrite
        /// the audio values read before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QualityLevel(XElement element, StreamIndex parent)
        {
            this.parent = parent;

            Index = element.Attribute(XName.Get("Index")).GetNullableUInt() ?? 0;
            Bitrate = element.Attribute(XName.Get("Bitrate")).GetNullableUInt() ?? 0;
            MaxWidth = element.Attribute(XName.Get("MaxWidth")).GetNullableUInt() ?? 0;
            MaxHeight = element.Attribute(XName.Get("MaxHeight")).GetNullableUInt() ?? 0;

            // If MaxWidth is missing, both dimensions are re-read from Width and Height, so a
            // present MaxHeight is replaced too. For example, with no MaxWidth, MaxHeight="720"
            // and Height="480", MaxHeight ends up as 480.
            if (!element.AttributeExists("MaxWidth"))
            {
                MaxWidth = element.Attribute(XName.Get("Width")).GetNullableUInt() ?? 0;
                MaxHeight = element.Attribute(XName.Get("Height")).GetNullableUInt() ?? 0;
            }

            // The explicit string conversion yields null when the attribute is missing, and that
            // null is what the WaveFormatEx check below tests.
            CodecPrivateData = (string)element.Attribute(XName.Get("CodecPrivateData"));

            SamplingRate = element.Attribute(XName.Get("SamplingRate")).GetNullableUInt() ?? 0;
            Channels = element.Attribute(XName.Get("Channels")).GetNullableUInt() ?? 0;
            BitsPerSample = element.Attribute(XName.Get("BitsPerSample")).GetNullableUInt() ?? 0;
            PacketSize = element.Attribute(XName.Get("PacketSize")).GetNullableUInt() ?? 0;
            AudioTag = element.Attribute(XName.Get("AudioTag")).GetNullableUInt();
            NalUnitLengthField = element.Attribute(XName.Get("NALUnitLengthField")).GetNullableUInt() ?? 4;
            FourCc = (string)element.Attribute(XName.Get("FourCC"));

            // WaveFormatEx is used only when CodecPrivateData is absent. The values parsed from it
            // replace SamplingRate, Channels, BitsPerSample and PacketSize read from the
            // attributes.
            if (CodecPrivateData == null && element.AttributeExists("WaveFormatEx"))
            {
                CodecPrivateData = (string)element.Attribute(XName.Get("WaveFormatEx"));
                // The hex text is decoded to bytes and read as a wave format header through a
                // memory stream.
                var extended = new WaveFormatExtensible(new System.IO.MemoryStream(this.HexStringToByteArray(CodecPrivateData)));
                SamplingRate = (uint)extended.SamplesPerSec;
                Channels = (uint)extended.Channels;
                BitsPerSample = (uint)extended.BitsPerSample;
                PacketSize = (uint)extended.BlockAlign;
                // An explicit Bitrate attribute wins; otherwise it comes from the byte rate, for
                // example 16000 bytes per second times 8 gives 128000.
                if (Bitrate == 0)
                    Bitrate = (uint)(extended.AverageBytesPerSecond * 8);
                // Size counts the extra bytes at the end of the blob, and each byte is two hex
                // characters, so only the last Size*2 characters are kept. For example, a
                // 40-character blob with Size 2 gives startIndex 36 and keeps 4 characters. With
                // Size 0 the whole blob stays as CodecPrivateData.
                if (extended.Size > 0)
                {
                    var startIndex = CodecPrivateData.Length - (extended.Size * 2);
                    CodecPrivateData = CodecPrivateData.Substring(startIndex);
                }
            }
        }

        /// <summary>
        /// Leaves every property at its type default (Index and AudioTag null, strings null,
        /// NalUnitLengthField 0), so callers set properties before calling ToTrackInfo or ToXml.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QualityLevel(StreamIndex parent)
        {
            this.parent = parent;
        }

        public uint? Index
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return index; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { index = value; }
        }

        public uint Bitrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return bitrate; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { bitrate = value; }
        }

        public uint MaxWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return maxWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { maxWidth = value; }
        }

        public uint MaxHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return maxHeight; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { maxHeight = value; }
        }

        public string CodecPrivateData
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return codecPrivateData; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { codecPrivateData = value; }
        }

        public uint SamplingRate
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return samplingRate; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { samplingRate = value; }
        }

        public uint Channels
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return channels; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { channels = value; }
        }

        public uint BitsPerSample
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return bitsPerSample; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { bitsPerSample = value; }
        }

        public uint PacketSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return packetSize; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { packetSize = value; }
        }

        public uint? AudioTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return audioTag; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { audioTag = value; }
        }

        public uint NalUnitLengthField
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return nalUnitLengthField; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { nalUnitLengthField = value; }
        }

        public string FourCc
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fourCc; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fourCc = value; }
        }

        /// <summary>
        /// Returns an audio or video description based on parent.Type, or null for any other type.
        /// A missing Index becomes track number 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackInfo ToTrackInfo()
        {
            if (parent.Type == "audio")
            {
                TrackInfo result = new ExtendedTrackInfo {
                    MediaContentType = MediaContentType.Audio,
                    TrackNumber = (int)Index.GetValueOrDefault (),
                };

                // The codec checks run in order and a later match overwrites an earlier one. A
                // SubType of WMAS therefore gives Wma even when FourCC is AACL. If nothing
                // matches, Codec is never assigned.
                if (FourCc == "AACL")
                    result.Codec = Codec.Aac;
                if (FourCc == "WMAP" || parent.SubType == "WMAP")
                    result.Codec = Codec.WmaPro;
                if (parent.SubType == "WMAS")
                    result.Codec = Codec.Wma;

                var descriptor = new AudioTrackDescriptor();
                result.Media = descriptor;

                // A null or empty CodecPrivateData leaves the descriptor without decoder data.
                if (!String.IsNullOrEmpty(CodecPrivateData))
                    descriptor.DecoderSpecificData = new DecoderSpecificData(this.HexStringToByteArray(CodecPrivateData));
                descriptor.BitsPerSample = (int)BitsPerSample;
                descriptor.Channels = (int)Channels;
                descriptor.SampleFrequency = (int)SamplingRate;
                descriptor.Bitrate = (int)Bitrate;
                // PacketSize, which the WaveFormatEx path fills from BlockAlign, becomes the block
                // alignment.
                descriptor.BlockAlignment = (int)PacketSize;

                return result;
            }

            if (parent.Type == "video")
            {
                TrackInfo result = new ExtendedTrackInfo {
                    MediaContentType = MediaContentType.Video,
                    TrackNumber = (int)Index.GetValueOrDefault (),
                };

                // Only H264 and WVC1 are recognised; any other FourCC leaves Codec unassigned.
                if (FourCc == "H264")
                    result.Codec = Codec.H264;
                if (FourCc == "WVC1")
                    result.Codec = Codec.Vc1;

                var descriptor = new VideoTrackDescriptor();
                result.Media = descriptor;

                if (!String.IsNullOrEmpty(CodecPrivateData))
                {
                    // For H264 the hex is decoded by the GarriTor.Helpers string extension and
                    // read as SPS/PPS NAL units. Every other video codec gets the raw bytes from
                    // the private decoder below.
                    if (result.Codec == Codec.H264)
                        descriptor.DecoderSpecificData = new H264DecoderSpecificData(new OffsetBuffer<byte>(CodecPrivateData.HexStringToByteArray()), H264DecoderSpecificDataInputType.FromSpsPpsNal);
                    else
                        descriptor.DecoderSpecificData = new DecoderSpecificData(this.HexStringToByteArray(CodecPrivateData));
                }
                descriptor.Width = (int)MaxWidth;
                descriptor.Height = (int)MaxHeight;
                descriptor.Bitrate = (int)Bitrate;

                return result;
            }

            // Reached for any parent.Type other than "audio" or "video".
            return null;
        }

        /// <summary>
        /// Uses ToTrackInfo only to choose between the audio and video attribute sets, so it
        /// returns null in the same cases. NALUnitLengthField and WaveFormatEx are never written.
        /// After the WaveFormatEx path, CodecPrivateData holds the trimmed extra data, so that
        /// trimmed data is what gets written as CodecPrivateData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XElement ToXml()
        {
            var trackInfo = ToTrackInfo();
            if (trackInfo == null)
                return null;

            if (trackInfo.MediaContentType == MediaContentType.Audio)
            {
                return new XElement(XName.Get("QualityLevel"),
                    new XAttribute("Index", Index),
                    new XAttribute("Bitrate", Bitrate),
                    new XAttribute("CodecPrivateData", CodecPrivateData),
                    new XAttribute("FourCC", FourCc),
                    AudioTag.HasValue ? new XAttribute("AudioTag", AudioTag.Value) : null,
                    new XAttribute("Channels", Channels),
                    new XAttribute("SamplingRate", SamplingRate),
                    new XAttribute("BitsPerSample", BitsPerSample),
                    new XAttribute("PacketSize", PacketSize)
                );
            }
            if (trackInfo.MediaContentType == MediaContentType.Video)
            {
                // The video form writes dimensions only as MaxWidth and MaxHeight, even when they
                // were read from Width and Height.
                return new XElement(XName.Get("QualityLevel"),
                    new XAttribute("Index", Index),
                    new XAttribute("Bitrate", Bitrate),
                    new XAttribute("CodecPrivateData", CodecPrivateData),
                    new XAttribute("FourCC", FourCc),
                    new XAttribute("MaxWidth", MaxWidth),
                    new XAttribute("MaxHeight", MaxHeight)
                );
            }

            return null;
        }

        /// <summary>
        /// Decodes consecutive two-character hex pairs into bytes. An odd trailing character is
        /// dropped because Length / 2 truncates, so "0A1" gives one byte, 0x0A. An empty string
        /// gives an empty array. A non-hex pair makes Byte.Parse throw FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] HexStringToByteArray(string hex) {
            return Enumerable.Range(0, hex.Length / 2)
                             .Select(x => Byte.Parse(hex.Substring(2 * x, 2), System.Globalization.NumberStyles.HexNumber))
                             .ToArray();
        }
    }
}
