/*
 * Parses the whole EBML stream from one reader into a root element tree, then turns every
 * TrackEntry into a track descriptor and wraps every Segment element in a SegmentReader, the first
 * of which becomes the default segment. Init has to run before the other methods, because they
 * read DefaultSegment, Tracks and the parsed tree. GetNextFrame pulls frames one at a time from
 * the default segment's clusters, and SeekToPosition walks the Cues of the first Segment and moves
 * the default segment to a cluster. The timecode scale starts at one million and is replaced while
 * tracks are built, and both frame timing and seeking divide by it.
 */
using GarriTor.Container;
using GarriTor.Container.MP4;
using GarriTor.Helpers;
using GarriTor.Container.Elements;
using System;
using System.Collections.Generic;

namespace GarriTor.Container
{
    /// <summary>
    /// The Class MatroskaBaseReader.
    /// </summary>
    internal class MatroskaBaseReader
    {
        /// <summary>
        /// The same reader instance is handed to each SegmentReader created in Init.
        /// </summary>
        private readonly EbmlReader reader;
        private readonly ElementRoot root;
        /// <summary>
        /// Matroska ticks are TimecodeScale nanoseconds, so scale / 1,000,000 gives milliseconds
        /// per tick.
        /// </summary>
        private long segmentTimecodeScale;
        public SegmentReader DefaultSegment;
        public List<SegmentReader> Segments;
        public List<MatroskaTrackDescriptor> Tracks;

        /// <summary>
        /// Initializes a new instance of the <see cref="MatroskaBaseReader" /> class.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public MatroskaBaseReader(EbmlReader reader)
        {
            this.Segments = new List<SegmentReader>();
            // With 1,000,000 one tick is one millisecond, until CreateTracks finds both Duration
            // and TimecodeScale in the first Segment's Info.
            this.segmentTimecodeScale = 1000000;
            this.reader = reader;
            this.root = new ElementRoot();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <returns><c>true</c> if initialized correctly, <c>false</c> otherwise</returns>
        public bool Init()
        {
            // Populate reads the stream into the tree; on Error nothing else is built, so Segments
            // stays empty and Tracks and DefaultSegment stay null.
            if (root.Populate(reader) == PopulateResult.Error)
            {
                return false;
            }

            // FindAll walks the whole tree, so TrackEntry elements from every Segment are
            // collected together.
            var trackEntrys = root.FindAll(ElementType.TrackEntry);

            this.Tracks = this.CreateTracks(trackEntrys);

            var segments = root.FindAll<ElementMasterElement>(ElementType.Segment);
            foreach (var element in segments)
            {
                var segment = new SegmentReader(element, this.reader);
                Segments.Add(segment);
            }

            // With no Segment element, DefaultSegment stays null.
            if (Segments.Count > 0)
            {
                DefaultSegment = Segments[0];
            }
            return true;
        }

        /// <summary>
        /// A track is kept only if it has a TrackType and TrackNumber, its type is video, audio or
        /// subtitle, and the children required for that type are present; anything else is skipped
        /// without an error.
        /// </summary>
        private List<MatroskaTrackDescriptor> CreateTracks(List<ElementBase> tracklist)
        {
            List<MatroskaTrackDescriptor> tracks = new List<MatroskaTrackDescriptor>();
            foreach (var track in tracklist)
            {
                // If the TrackType child is not an ElementTrackType, the cast yields null and the
                // track is skipped.
                var trackType = track.FindFirstChild(ElementType.TrackType) as ElementTrackType;
                var trackNo = track.FindFirstChild<ElementUInt>(ElementType.TrackNumber);
                if (trackType == null || trackNo == null)
                {
                    continue;
                }

                // Duration always comes from the first Segment's Info, so every track gets the
                // same value. Example: Duration 5000 with TimecodeScale 1,000,000 gives 1 ms per
                // tick, 5000 ms, 5 s; with scale 100,000 it gives 0.1 ms per tick, 500 ms, 0.5 s.
                double totalSeconds = 0;
                var scope = this.root.FindFirstChild<ElementMasterElement>(ElementType.Segment);
                if (scope != null)
                {
                    var info = scope.FindFirstChild<ElementMasterElement>(ElementType.Info);
                    if (info != null)
                    {
                        var duration = info.FindFirstChild<ElementFloat>(ElementType.Duration);
                        var timecodeScale = info.FindFirstChild<ElementUInt>(ElementType.TimecodeScale);
                        if (duration != null && timecodeScale != null)
                        {
                            // This writes the shared field that GetNextFrame and SeekToPosition
                            // later divide by, and only when both Duration and TimecodeScale
                            // exist.
                            segmentTimecodeScale = (long)timecodeScale.Value;
                            double timePerTick = timecodeScale.Value / 1000000d;
                            totalSeconds = duration.Value * timePerTick;
                            totalSeconds /= 1000;
                        }
                    }
                }

                var newTrack = new MatroskaTrackDescriptor();
                bool ok = false;
                // Any other track type leaves ok false, so the track is not added.
                switch (trackType.Type)
                {
                    case MatroskaTrackType.Video:
                        TrackInfo info1 = new TrackInfo();
                        VideoTrackDescriptor outti = new VideoTrackDescriptor();
                        info1.Media = outti;
                        info1.TrackNumber = (int)trackNo.Value;
                        outti.Duration = totalSeconds.SecondsToTimeSpanAccurate();

                        // This preset is replaced a few lines below whenever the track survives,
                        // because a missing or unmapped CodecId drops the track.
                        info1.Codec = Codec.Vp8;
                        var codec = track.FindFirstChild<ElementCodecId>(ElementType.CodecId);

                        if (codec?.CodecId == null)
                        {
                            continue;
                        }

                        info1.Codec = codec.CodecId.Type;
                        info1.MediaContentType = MediaContentType.Video;

                        // DefaultDuration is nanoseconds per frame. Example: 40,000,000 ns /
                        // 1,000,000 = 40 ms, and 1000 / 40 = 25 frames per second.
                        if (track.FindFirstChild<ElementUInt>(ElementType.DefaultDuration) != null)
                        {
                            outti.Framerate = 1000d /
                                              (track
                                                   .FindFirstChild<ElementUInt>(ElementType.DefaultDuration)
                                                   .Value / 1000000d);
                        }
                        else if (track.FindFirstChild<ElementUInt>(ElementType.FrameRate) != null)
                        {
                            outti.Framerate = track.FindFirstChild<ElementFloat>(ElementType.FrameRate).Value;
                        }

                        var video = track.FindFirstChild(ElementType.Video);
                        var pixelWidth = video?.FindFirstChild<ElementUInt>(ElementType.PixelWidth);
                        var pixelHeight = video?.FindFirstChild<ElementUInt>(ElementType.PixelHeight);
                        // A missing Video child or a missing pixel dimension drops the track.
                        if (pixelWidth == null || pixelHeight == null)
                        {
                            continue;
                        }

                        outti.Width = (int)pixelWidth.Value;
                        outti.Height = (int)pixelHeight.Value;
                        if (track.FindFirstChild(ElementType.CodecPrivate) != null)
                        {
                            var desc = track.FindFirstChild(ElementType.CodecPrivate) as ElementBinary;
                            // For H.264 the CodecPrivate bytes are parsed as an AVC decoder
                            // configuration record, and if parsing fails no decoder data is set.
                            // Every other codec gets the raw bytes wrapped as they are.
                            if (codec.CodecId.Type == Codec.H264)
                            {
                                AVCDecoderConfigurationRecord d = new AVCDecoderConfigurationRecord();
                                if (d.Parse(desc.Data))
                                {
                                    outti.DecoderSpecificData = new H264DecoderSpecificData(d);
                                }
                            }
                            else
                            {
                                outti.DecoderSpecificData = new DecoderSpecificData(desc.Data);
                            }
                        }

                        newTrack.TrackInfo = info1;
                        ok = true;
                        break;

                    case MatroskaTrackType.Audio:
                        TrackInfo info2 = new TrackInfo();
                        AudioTrackDescriptor outta = new AudioTrackDescriptor();
                        info2.Media = outta;
                        info2.TrackNumber = (int)trackNo.Value;
                        outta.Duration = totalSeconds.SecondsToTimeSpanAccurate();

                        info2.Codec = Codec.Vorbis;
                        var codec1 = track.FindFirstChild<ElementCodecId>(ElementType.CodecId);
                        if (codec1?.CodecId == null)
                        {
                            continue;
                        }

                        info2.Codec = codec1.CodecId.Type;
                        info2.MediaContentType = MediaContentType.Audio;

                        var audio = track.FindFirstChild(ElementType.Audio);
                        // A sampling frequency is required for audio, and it is truncated to an
                        // int below.
                        var samplingFrequency = audio?.FindFirstChild(ElementType.SamplingFrequency) as ElementFloat;
                        if (samplingFrequency == null)
                        {
                            continue;
                        }

                        outta.SampleFrequency = (int)samplingFrequency.Value;

                        // Without a Channels element the track is treated as mono.
                        var channels = audio.FindFirstChild(ElementType.Channels);
                        if (channels != null)
                        {
                            outta.Channels = (int)(channels as ElementUInt).Value;
                        }
                        else
                        {
                            outta.Channels = 1;
                        }

                        if (track.FindFirstChild(ElementType.CodecPrivate) != null)
                        {
                            var desc = track.FindFirstChild(ElementType.CodecPrivate) as ElementBinary;
                            outta.DecoderSpecificData = new DecoderSpecificData(desc.Data);
                        }

                        newTrack.TrackInfo = info2;
                        ok = true;
                        break;

                    // With no CodecId element the codec stays Utf8Text, but a CodecId element that
                    // maps to no known codec drops the track. The language defaults to the
                    // three-letter code "eng".
                    case MatroskaTrackType.SubTitle:
                        TrackInfo info3 = new TrackInfo(MediaContentType.Text);
                        TextTrackDescriptor outtt = info3.Media as TextTrackDescriptor;
                        outtt.Duration = totalSeconds.SecondsToTimeSpanAccurate();
                        info3.TrackNumber = (int)trackNo.Value;
                        info3.Codec = Codec.Utf8Text;
                        bool ok3 = true;
                        var codec2 = track.FindFirstChild<ElementCodecId>(ElementType.CodecId);
                        if (codec2 != null)
                        {
                            if (codec2.CodecId != null)
                            {
                                info3.Codec = codec2.CodecId.Type;
                            }
                            else
                            {
                                ok3 = false;
                            }
                        }

                        var language = track.FindFirstChild<ElementString>(ElementType.Language);
                        if (language != null)
                        {
                            outtt.LanguageCode = LanguageCodes.FindByCode3(language.Value);
                        }
                        else
                        {
                            outtt.LanguageCode = LanguageCodes.FindByCode3("eng");
                        }

                        info3.MediaContentType = MediaContentType.Text;
                        newTrack.TrackInfo = info3;
                        ok = ok3;
                        break;
                }

                if (ok)
                {
                    // Track-level elements are parsed only for tracks that are kept.
                    newTrack.ParseTrackElements(track);
                    tracks.Add(newTrack);
                }
            }

            return tracks;
        }

        /// <summary>
        /// Pulls cluster children from the default segment until one is a SimpleBlock or a Block,
        /// using the first Block inside any BlockGroup. It returns null at the end of the clusters
        /// or when a BlockGroup has no Block. The cluster timecode is stamped on the returned
        /// block, and any laced sub-blocks get evenly spaced timecodes.
        /// </summary>
        public ElementBlock GetNextFrame()
        {
            ElementBase block = null;
            do
            {
                block = DefaultSegment.GetNextClusterElement();
                if (block == null)
                {
                    return null;
                }

                if (block.Id.ElementId == ElementType.BlockGroup)
                {
                    block = block.FindFirstChild<ElementBlock>(ElementType.Block);
                    if (block == null)
                    {
                        return null;
                    }
                }
            } while (block.Id.ElementId != ElementType.SimpleBlock && block.Id.ElementId != ElementType.Block);

            (block as ElementBlock).ClusterTimeCode = this.DefaultSegment.GetClusterTimeCode();
            
            var ab = block as ElementBlock;
            MatroskaTrackDescriptor ds = this.GetTrackDescriptor((int)ab.TrackNumber);
            if (ds != null)
            {
                short timecode = 0;
                // Frame spacing in ticks. Example: a default frame duration of 40,000,000 ns at
                // scale 1,000,000 gives 40, so the sub-blocks get the block timecode +0, +40, +80
                // and so on, each truncated to short.
                short interval = (short)(ds.DefaultFrameDurationNano / this.segmentTimecodeScale);
                if (ab.DelacedElementBlocks != null)
                {
                    foreach (var b in ab.DelacedElementBlocks)
                    {
                        b.Timecode = (short)(ab.Timecode + timecode);
                        timecode += interval;
                    }
                }
            }
            return block as ElementBlock;
        }

        /// <summary>
        /// Gets the track status.
        /// </summary>
        /// <param name="track">The track.</param>
        /// <returns>Returns <see cref="TrackStatus"/></returns>
        public TrackStatus GetTrackStatus(int track)
        {
            // The status depends only on the default segment's end-of-file flag, so it is the same
            // for any track number.
            if (DefaultSegment.EofIndication)
            {
                return TrackStatus.StreamEnd;
            }

            return TrackStatus.Ok;
        }

        /// <summary>
        /// Linear search that returns the first track with this number, or null if none matches.
        /// </summary>
        public MatroskaTrackDescriptor GetTrackDescriptor(int trackNumber)
        {
            foreach (var track in this.Tracks)
            {
                if (track.TrackInfo.TrackNumber == trackNumber)
                {
                    return track;
                }
            }

            return null;
        }

        /// <summary>
        /// The position is in seconds. The first CuePoint whose time is at or after it moves the
        /// default segment to that cue's cluster, and the cue time in seconds is returned. It
        /// returns 0 when there is no Segment, no Cues or no match, and also when a cue met before
        /// the match has no CueTime.
        /// </summary>
        public double SeekToPosition(double position)
        {
            var Segment = root.FindFirstChild<ElementMasterElement>(ElementType.Segment);
            if (Segment == null)
            {
                return 0;
            }

            var Cues = Segment.FindFirstChild<ElementMasterElement>(ElementType.Cues);
            if (Cues == null)
            {
                return 0;
            }

            double timePerTick = segmentTimecodeScale / 1000000.0d;
            foreach (var cuePoint in Cues.Children)
            {
                if (cuePoint.Id.ElementId == ElementType.CuePoint)
                {
                    var cueTime = cuePoint.FindFirstChild<ElementUInt>(ElementType.CueTime);
                    if (cueTime == null)
                    {
                        return 0;
                    }

                    // Example: scale 1,000,000 and CueTime 12,000 give 12,000 ms, which is 12 s.
                    var time = (cueTime.Value * timePerTick) / 1000;
                    if (time >= position)
                    {
                        var trackPos = cuePoint.FindFirstChild<ElementMasterElement>(ElementType.CueTrackPositions);
                        if (trackPos == null)
                        {
                            return 0;
                        }

                        var clusterPos = trackPos.FindFirstChild<ElementUInt>(ElementType.CueClusterPosition);
                        if (clusterPos == null)
                        {
                            return 0;
                        }

                        // The CueClusterPosition value is passed on exactly as stored.
                        DefaultSegment.SeekToCluster(clusterPos.Value);
                        return time;
                    }
                }
            }

            return 0;
        }
    }
}
