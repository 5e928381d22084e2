/*
 * Reads a Matroska container from an RtcpBitReader. It turns TrackEntry elements into TrackHolder
 * descriptions for video, audio and text, and wraps each Segment element in a SegmentReader.
 * ReadHeader must run first: it fills Tracks and Segments and makes the first segment
 * CurrentSegment, which NextBlock, GetTrackStatus and FindSeekTime then read from. NextBlock pulls
 * elements from that segment, unwraps BlockGroups and stamps each block with the segment's next
 * sample timecode. FindSeekTime walks the Cues to the first cue at or after the requested time and
 * has the segment load that cluster, using the timecode scale that track parsing stored in a
 * shared field.
 */
using GarriTor;
using GarriTor.Container;

using System.Collections.Generic;

namespace Codec
{
	/// <summary>
	/// Parsing a matroska container
	/// </summary>
	internal sealed class MatroskaDemuxer
	{
        /// <summary>
        /// Stays null until ReadHeader gets past its early return; FindTrack iterates it directly.
        /// </summary>
        public List<TrackHolder> Tracks;
        public List<SegmentReader> Segments;
        /// <summary>
        /// Assigned only by ReadHeader, and only when at least one Segment element was found;
        /// otherwise it stays null.
        /// </summary>
        public SegmentReader CurrentSegment;

        private RtcpBitReader container;
        private ElementReader reader;
		/// <summary>
		/// Starts at the constructor default and is overwritten by ParseTracks when SegmentInfo
		/// carries both Duration and TimecodeScale; FindSeekTime reads it to convert cue times.
		/// </summary>
		private Timeline.Clock timecodeGranularity;

        public MatroskaDemuxer(RtcpBitReader container)
        {
            Segments = new List<SegmentReader>();
            // One million nanoseconds per tick is the Matroska default, so one timecode unit means
            // one millisecond until a file says otherwise.
            this.timecodeGranularity.TimecodeScale = 1000000;
            this.container = container;
            reader = new ElementReader();
        }

        public bool ReadHeader()
        {
            // When the reader reports LevelKind.Two, nothing is parsed and the call returns false,
            // leaving Tracks and CurrentSegment unset.
            if (reader.ReadLevel(container) == LevelKind.Two)
                return false;

            this.Tracks = this.ParseTracks(reader.FindChildren(ElementType.TrackEntry));

            foreach (var segment in reader.FindChildren<MasterElement>(ElementType.Segment))
            {
                this.Segments.Add(new SegmentReader(segment, this.container));
            }

            if (this.Segments.Count > 0)
            {
                CurrentSegment = this.Segments[0];
            }
            return true;
        }

        /// <summary>
        /// Parse tracks
        /// </summary>
        private List<TrackHolder> ParseTracks(List<DecodedValue> entries)
        {
            // Builds one TrackHolder per usable entry; entries that fail a check are skipped with
            // continue, so the result can be shorter than the input or empty.
            var tracks = new List<TrackHolder>();

            foreach (var trackEntry in entries)
            {
                var type = trackEntry.FindChild(ElementType.TrackType) as TrackTypeElement;
                var number = trackEntry.FindChild<UintValue>(ElementType.TrackNumber);

                // The number is later cast to int, so values above int.MaxValue are rejected here
                // rather than wrapping.
                if (type == null || number == null || number.Value > int.MaxValue)
                {
                    continue;
                }

                // Duration in seconds given to video and audio tracks; stays 0.0 when the segment
                // info lacks Duration or TimecodeScale.
                var timecodeL = 0.0;

                // The same segment-level lookup runs for every entry, so every track gets the same
                // duration.
                var segment = this.reader.FindChild<MasterElement>(ElementType.Segment);

                if (segment != null)
                {
                    var info = segment.FindChild<MasterElement>(ElementType.SegmentInfo);

                    if (info != null)
                    {
                        // convert duration
                        var fl = info.FindChild<FloatValue>(ElementType.Duration);
                        var actualScale = info.FindChild<UintValue>(ElementType.TimecodeScale);

                        if (fl != null && actualScale != null)
                        {
                            // Side effect: this shared scale is what FindSeekTime later uses, and
                            // it only changes when Duration is also present.
                            timecodeGranularity.TimecodeScale = actualScale.Value;
                            // Duration is in ticks; multiplying by scale/1e6 gives milliseconds.
                            // Example: Duration 120000.0 with scale 500000 gives 120000 × 0.5 =
                            // 60000 ms, then 60 s below.
                            timecodeL = fl.Value * (actualScale.Value / 1000000.0);
                            timecodeL /= 1000.0;
                        }
                    }
                }

                var entry = new TrackHolder();
                var added = false;

                // The three branches pick video, audio and text by TrackType; any other type
                // leaves added false and the entry is dropped.
                if (type.TrackType == FrameFlags.Keyframe) // video track
                {
                    var trackInfo = new TrackInfo();
                    trackInfo.Video = new VideoTrack();
                    trackInfo.TrackNumber = (int)number.Value;
                    trackInfo.Video.Duration = timecodeL;
                    // Default used only when the entry has no CodecId; otherwise the mapped codec
                    // replaces it.
                    trackInfo.Codec = GarriTor.Codec.VP8;

                    var attr = trackEntry.FindChild<StringValue>(ElementType.CodecId);
                    if (attr != null)
                    {
                        trackInfo.Codec = attr.Mapping.Codec;
                    }

                    trackInfo.TrackCategory = TrackCategories.Video;

                    var timecode = trackEntry.FindChild<UintValue>(ElementType.DefaultDuration);
                    if (timecode != null)
                    {
                        // DefaultDuration is nanoseconds per frame. Example: 33333333 ns / 1e6 =
                        // 33.333 ms, and 1000 / 33.333 gives about 30 frames per second.
                        trackInfo.Video.Framerate = 1000.0 / (timecode.Value / 1000000.0);
                    }
                    else if (trackEntry.FindChild<UintValue>(ElementType.FrameRate) != null)
                    {
                        var frameRate = trackEntry.FindChild<FloatValue>(ElementType.FrameRate);
                        if (frameRate != null)
                        {
                            trackInfo.Video.Framerate = frameRate.Value;
                        }
                    }

                    var video = trackEntry.FindChild(ElementType.Video);
                    var pixelWidth = video != null ? video.FindChild<UintValue>(ElementType.PixelWidth) : null;
                    var pixelHeight = video != null ? video.FindChild<UintValue>(ElementType.PixelHeight) : null;

                    // A video track without both pixel dimensions, or with one beyond int range,
                    // is skipped entirely, not added with zero size.
                    if (pixelWidth == null || pixelHeight == null || pixelWidth.Value > int.MaxValue || pixelHeight.Value > int.MaxValue)
                    {
                        continue;
                    }

                    trackInfo.Video.Width = (int)pixelWidth.Value;
                    trackInfo.Video.Height = (int)pixelHeight.Value;

                    var privateCodecData = trackEntry.FindChild(ElementType.CodecPrivate) as BinaryValue;
                    if (privateCodecData != null)
                    {
                        // The CodecPrivate payload is handed on as decoder setup data; without it
                        // DecoderData keeps its default.
                        trackInfo.Video.DecoderData = privateCodecData.InnerData;
                    }

                    entry.Info = trackInfo;
                    added = true;
                }
                else if (type.TrackType == FrameFlags.Discardable)
                {
                    var trackInfo = new TrackInfo();
                    trackInfo.Audio = new AudioTrack();
                    trackInfo.TrackNumber = (int)number.Value;
                    trackInfo.Audio.Duration = timecodeL;
                    trackInfo.Codec = GarriTor.Codec.Vorbis;

                    var attr = trackEntry.FindChild<StringValue>(ElementType.CodecId);
                    if (attr != null)
                    {
                        trackInfo.Codec = attr.Mapping.Codec;
                    }

                    trackInfo.TrackCategory = TrackCategories.Audio;

                    var audio = trackEntry.FindChild(ElementType.Audio);
                    var samplingFrequency = audio != null ? audio.FindChild(ElementType.SamplingFrequency) as FloatValue : null;

                    // The frequency must lie in [0, int.MaxValue]; a NaN fails both comparisons
                    // and is rejected too.
                    if (samplingFrequency == null || !(samplingFrequency.Value >= 0 && samplingFrequency.Value <= int.MaxValue))
                    {
                        continue;
                    }

                    // The cast truncates, so 22050.5 becomes 22050.
                    trackInfo.Audio.SampleFrequency = (int)samplingFrequency.Value;

                    // audio cannot be null here, because a non-null samplingFrequency was found
                    // inside it.
                    var channels = audio.FindChild(ElementType.Channels) as UintValue;
                    if (channels != null)
                    {
                        if (channels.Value > int.MaxValue)
                        {
                            continue;
                        }

                        trackInfo.Audio.Channels = (int)channels.Value;
                    }
                    else
                    {
                        // Missing Channels element means mono.
                        trackInfo.Audio.Channels = 1;
                    }

                    var privateCodecData = trackEntry.FindChild(ElementType.CodecPrivate) as BinaryValue;
                    if (privateCodecData != null)
                    {
                        trackInfo.Audio.DecoderData = privateCodecData.InnerData;
                    }

                    entry.Info = trackInfo;
                    added = true;
                }
                else if (type.TrackType == FrameFlags.Padded)
                {
                    // Text tracks carry no duration, dimensions or decoder data, only number and
                    // codec.
                    var trackInfo = new TrackInfo();
                    trackInfo.TrackNumber = (int)number.Value;
                    trackInfo.Codec = GarriTor.Codec.Utf8Text;

                    var attr = trackEntry.FindChild<StringValue>(ElementType.CodecId);
                    if (attr != null)
                    {
                        trackInfo.Codec = attr.Mapping.Codec;
                    }

                    trackInfo.TrackCategory = TrackCategories.Text;

                    entry.Info = trackInfo;
                    added = true;
                }

                if (added)
                {
                    // The raw TrackEntry is kept with the holder so later code can read elements
                    // not copied into TrackInfo.
                    entry.Attach(trackEntry);
                    tracks.Add(entry);
                }
            }

            return tracks;
        }

        public Block2 NextBlock()
        {
            // Elements other than blocks and block groups are skipped by looping again.
            while (true)
            {
                var block = this.CurrentSegment.NextElement();

                // A null element ends reading for the whole demuxer; there is no switch to the
                // next segment here.
                if (block == null)
                {
                    return null;
                }

                if (block.MetadataInformation.ElementType == ElementType.BlockGroup)
                {
                    block = block.FindChild<Block2>(ElementType.Block);

                    // A BlockGroup without a Block also ends reading with null instead of moving
                    // on.
                    if (block == null)
                    {
                        return null;
                    }
                }

                // The timecode comes from the segment's counter, not from the block's own header,
                // so blocks must be read in order.
                if (block.MetadataInformation.ElementType == ElementType.SimpleBlock || block.MetadataInformation.ElementType == ElementType.Block)
                {
                    ((Block2)block).Timecode = CurrentSegment.GetNextSampleTimeCode();
                    return block as Block2;
                }
            }
        }

        public TrackStatus GetTrackStatus(int trackNumber)
        {
            // trackNumber is not used; every track reports the status of the current segment as a
            // whole.
            if (this.CurrentSegment.IsEndOfStream)
            {
                return TrackStatus.TRACK_STREAM_END;
            }
            else
            {
                return TrackStatus.TRACK_OK;
            }
        }

        public TrackHolder FindTrack(int trackNumber)
        {
            // Linear search returning the first holder with the number; null when none matches.
            foreach (var track in this.Tracks)
            {
                if (track.Info.TrackNumber == trackNumber)
                {
                    return track;
                }
            }

            return null;
        }

        /// <summary>
        /// Seek to the given timecode
        /// </summary>
        /// <param name="timecode">in seconds.fraction</param>
        public double FindSeekTime(double timecode)
        {
            // get the cues element
            var segment = reader.FindChild<MasterElement>(ElementType.Segment);

            if (segment != null)
            {
                var cues = segment.FindChild<MasterElement>(ElementType.Cues);

                if (cues != null)
                {
                    // Milliseconds per tick; with the default scale this is 1.0.
                    var timecodeScale = timecodeGranularity.TimecodeScale / 1000000.0;

                    foreach (var cuePoint in cues.Children)
                    {
                        if (cuePoint.MetadataInformation.ElementType != ElementType.CuePoint)
                        {
                            continue;
                        }

                        var cueTime = cuePoint.FindChild<UintValue>(ElementType.CueTime);

                        if (cueTime == null)
                        {
                            // A cue point without CueTime ends the search with 0.0 rather than
                            // checking later cues.
                            return 0.0;
                        }

                        // Ticks to seconds. Example: CueTime 45000 at scale 1.0 gives 45000 ms, so
                        // 45.0 s.
                        var position = (cueTime.Value * timecodeScale) / 1000.0;

                        // Cues are taken in stored order, and the first not before the request
                        // wins. Example: request 44.0 with cues at 40 and 45 selects 45.
                        if (position < timecode)
                        {
                            continue;
                        }

                        var cueTrackPositions = cuePoint.FindChild<MasterElement>(ElementType.CueTrackPositions);

                        if (cueTrackPositions == null)
                        {
                            return 0.0;
                        }

                        var cueClusterPosition = cueTrackPositions.FindChild<UintValue>(ElementType.CueClusterPosition);

                        if (cueClusterPosition == null)
                        {
                            return 0.0;
                        }

                        // The segment repositions to the cluster, and the returned time is the
                        // cue's own time, which can be later than the one requested.
                        this.CurrentSegment.LoadCluster(cueClusterPosition.Value);

                        return position;
                    }
                }
            }

            // Reached when there is no segment, no Cues, or every cue lies before the requested
            // time.
            return 0.0;
        }
	}
}
