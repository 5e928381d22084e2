/*
 * Models the root of a Smooth Streaming manifest. It is either built empty with defaults or read
 * from an existing XElement, and it is written back out as XML. AddAdaptiveTrack creates one
 * StreamIndex per audio or video track, and AddChunk then appends fragments to an index looked up
 * by name, so a track must be added before its chunks. ToXml combines the root attributes with
 * each StreamIndex's own XML, and Serialize saves that result to a file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using GarriTor.Helpers;
using System.Diagnostics;

namespace GarriTor.Adaptive.SmoothStreaming
{
    public class SmoothStreamingMedia
    {
        /// <summary>
        /// Holds the source element from the parsing constructor; it stays null when the default
        /// constructor is used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XElement element;

        public SmoothStreamingMedia()
        {
            // The defaults are version 2.0, a lookahead of 2, a time scale of 10,000,000 units per
            // second and a zero duration; IsLive, CanSeek and CanPause keep their false defaults.
            StreamIndices = new List<StreamIndex>();
            MajorVersion = "2";
            MinorVersion = "0";
            LookaheadCount = 2;
            TimeScale = 10000000UL;
            Duration = 0;
        }

        public SmoothStreamingMedia(XElement element)
        {
            this.element = element;
            MajorVersion = (string)element.Attribute("MajorVersion");
            MinorVersion = (string)element.Attribute("MinorVersion");
            // TimeScale falls back to 10,000,000 when the helper yields null, and the flags fall
            // back to false, while Duration, LookaheadCount and DvrWindowLength stay null.
            TimeScale = element.Attribute("TimeScale").GetNullableULong() ?? 10000000UL;
            Duration = element.Attribute("Duration").GetNullableULong();
            IsLive = element.Attribute("IsLive").GetNullableBool() ?? false;
            CanSeek = element.Attribute("CanSeek").GetNullableBool() ?? false;
            CanPause = element.Attribute("CanPause").GetNullableBool() ?? false;
            LookaheadCount = element.Attribute("LookaheadCount").GetNullableUInt();
            DvrWindowLength = element.Attribute("DVRWindowLength").GetNullableULong();
            StreamIndices = new List<StreamIndex>();
            // Only direct StreamIndex children are read, in document order, and each one receives
            // this manifest as its parent.
            StreamIndices.AddRange(element.Elements(XName.Get("StreamIndex")).Select(LoadStreamIndex));
        }

        public string MajorVersion { get; set; }

        public string MinorVersion { get; set; }

        public ulong? TimeScale { get; set; }

        public ulong? Duration { get; set; }

        public bool IsLive { get; set; }

        public bool CanSeek { get; set; }

        public bool CanPause { get; set; }

        public uint? LookaheadCount { get; set; }

        public ulong? DvrWindowLength { get; set; }

        public List<StreamIndex> StreamIndices { get; set; }

        public void AddAdaptiveTrack(SmoothStreamingAdaptiveTrackInfo track)
        {
            // The index time scale is fixed at 10,000,000, whatever this manifest's TimeScale
            // holds.
            var s = new StreamIndex(this, track);
            s.TimeScale = 10000000;
            switch (track.MediaContentType)
            {
                case MediaContentType.Audio:
                    s.Name = track.Id.ToString();
                    // The placeholders are kept literally; a track Id of 3 gives
                    // "QualityLevels({bitrate})/Fragments(3={start time})", and the index Name is
                    // "3".
                    s.Url = "QualityLevels({bitrate})/Fragments(" + s.Name + "={start time})";

                    s.Type = "audio";
                    if (track.Codec == Codec.Aac)
                    {
                        s.SubType = "AACL";
                    }
                    else if (track.Codec == Codec.WmaPro)
                    {
                        s.SubType = "WMAP";
                    }
                    else
                    {
                        // Audio codecs other than AAC and WMA Pro are rejected through
                        // Precondition.Evaluate with a false condition.
                        Precondition.Evaluate(false, "错误的音频编码");
                    }
                    StreamIndices.Add(s);
                    break;
                case MediaContentType.Video:
                    s.Name = track.Id.ToString();
                    s.Url = "QualityLevels({bitrate})/Fragments(" + s.Name + "={start time})";

                    s.Type = "video";
                    if (track.Codec == Codec.H264)
                    {
                        s.SubType = "H264";
                    }
                    else if (track.Codec == Codec.Vc1)
                    {
                        s.SubType = "VC1";
                    }
                    else
                    {
                        Precondition.Evaluate(false, "错误的视频编码");
                    }

                    StreamIndices.Add(s);
                    break;
                default:
                    // Content types other than audio and video never reach StreamIndices.
                    Precondition.Evaluate(false, "错误的 ContentType");
                    break;
            }
        }

        public StreamFragment AddChunk(string streamIndexName, ulong chunkTime, ulong chunkDuration)
        {
            // Find returns the first index with a matching Name, so if names repeat, later indices
            // never receive chunks.
            var si = StreamIndices.Find(s => s.Name == streamIndexName);
            Precondition.Evaluate(si != null, "查找 StreamIndex 失败!");
            // GetLastStreamFragment runs before the Add, so the new fragment is linked to the
            // fragment that was previously last in that index.
            var sf = new StreamFragment(si, si.GetLastStreamFragment(), chunkTime, chunkDuration);
            si.StreamFragments.Add(sf);
            return sf;
        }

        public XElement ToXml()
        {
            // XElement skips null content, so null Duration, TimeScale and LookaheadCount values
            // are omitted, and IsLive appears only when true. CanSeek and CanPause are always
            // written, and DvrWindowLength is never written.
            return new XElement("SmoothStreamingMedia",
                new XAttribute("MajorVersion", MajorVersion),
                new XAttribute("MinorVersion", MinorVersion),
                Duration.HasValue ? new XAttribute("Duration", Duration) : null,
                TimeScale.HasValue ? new XAttribute("TimeScale", TimeScale) : null,
                LookaheadCount.HasValue ? new XAttribute("LookaheadCount", LookaheadCount) : null,
                new XAttribute("CanSeek", CanSeek),
                new XAttribute("CanPause", CanPause),
                IsLive ? new XAttribute("IsLive", IsLive) : null,
                StreamIndices.Select(s => s.ToXml()));
        }

        public void Serialize(string filename)
        {
            ToXml().Save(filename);
        }

        /// <summary>
        /// Method-group target for the parsing constructor's Select.
        /// </summary>
        private StreamIndex LoadStreamIndex(XElement element)
        {
            return new StreamIndex(element, this);
        }
    }
}
