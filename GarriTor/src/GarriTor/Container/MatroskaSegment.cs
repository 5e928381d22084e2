/*
 * Builds and writes one Matroska Segment, optionally chained to a previous one through PrevUid and
 * NextUid entries in their Info elements. Init must run first: it creates the Segment tree with a
 * Void element, Info, Tracks, optional Tags and, when fake cue points are configured, a
 * precomputed Cues element. Write then feeds each buffer into the current cluster, opening a new
 * cluster when needed, and records keyframes as cue points. Commit fixes the duration, appends
 * real cues and writes the tree; in live mode clusters are written one by one as they close
 * instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using GarriTor.Container.Elements;

namespace GarriTor.Container
{
    public class MatroskaSegment
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly MatroskaWriterConfiguration configuration;

        /// <summary>
        /// Created only when seek information or fake cue points are enabled; otherwise it stays
        /// null. Init, Write and Commit reach it only under those same flags.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly MatroskaKaxCues kaxCues;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        readonly MatroskaSegment previousSegment;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        readonly long segmentTimeCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        MatroskaCluster currentCluster;

        /// <summary>
        /// End time of the most recent buffer written. Together with the first block's start time
        /// it gives SegmentDuration and the Duration set at Commit.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TimeSpan segmentCurrentBlockEndTime;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TimeSpan segmentFirstBlockStartTime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ElementBase thisSegment;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Guid segmentUid;

        /// <summary>
        /// Per-track absolute timecode of the last Block. The segment owns it and shares it with
        /// every cluster it creates, so ReferenceBlocks can point across cluster boundaries.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Dictionary<long, long> lastBlockTimecodes = new Dictionary<long, long>();

        public MatroskaSegment(MatroskaWriterConfiguration configuration,
            long segmentTimeCode, MatroskaSegment previousSegment = null)
        {
            segmentCurrentBlockEndTime = TimeSpan.Zero;
            segmentFirstBlockStartTime = TimeSpan.Zero;
            this.configuration = configuration;
            this.segmentTimeCode = segmentTimeCode;
            segmentUid = Guid.NewGuid();
            this.previousSegment = previousSegment;

            // This adds a NextUid to the previous segment's Info, which requires that segment's
            // Init to have run, since SetNextSegment reads its tree.
            if (previousSegment != null)
            {
                previousSegment.SetNextSegment(this);
            }

            if (configuration.IncludeSeekInformation ||
                configuration.CreateFakeCuePoints)
            {
                kaxCues = new MatroskaKaxCues(configuration);
            }
        }

        public TimeSpan SegmentDuration => segmentCurrentBlockEndTime -
                                           segmentFirstBlockStartTime;

        public Guid SegmentUid => segmentUid;

        public ElementBase Init(List<TrackAggregate> tracks)
        {
            ElementBase segment = ElementIdMap.Find(ElementType.Segment)
                .Instantiate();

            if (configuration.LiveStream)
            {
                // An EBML unknown size lets the live Segment be written before its content length
                // is known.
                segment.HasUnknownSize = true;
            }

            ElementBinary eleVoid =
                ElementIdMap.Find(ElementType.Void).Instantiate() as
                    ElementBinary;
            eleVoid.Data = new byte[4096];
            segment.Children.Add(eleVoid);

            ElementBase info = ElementIdMap.Find(ElementType.Info).Instantiate();
            segment.Children.Add(info);

            List<ElementBase> infoElements =
                ElementIdMap.Instantiate(ElementType.SegmentUid,
                    ElementType.MuxingApp,
                    ElementType.WritingApp,
                    ElementType.TimecodeScale,
                    ElementType.Duration);

            ElementIdMap.Find<ElementBinary>(infoElements, ElementType.SegmentUid)
                .Data = SegmentUid.ToByteArray();
            ElementIdMap.Find<ElementUtf8>(infoElements, ElementType.MuxingApp)
                .Value = configuration.MuxingApplication;
            ElementIdMap.Find<ElementUtf8>(infoElements, ElementType.WritingApp)
                .Value = configuration.WritingApplication;
            ElementIdMap.Find<ElementUInt>(infoElements, ElementType.TimecodeScale)
                .Value = configuration.DefaultTimecodeScale;

            // The longest track duration, scaled like timecodes. Enumerable.Max throws
            // InvalidOperationException when tracks is empty.
            TimeSpan max = tracks.Max(t => t.TrackInfo.Media.Duration);
            ElementIdMap.Find<ElementFloat>(infoElements, ElementType.Duration)
                .Value =
                max.TotalSeconds * configuration.TimeCodeScaleNanoRatio;

            // A live stream with zero duration gets no Duration element at all. Outside live mode,
            // Commit overwrites this value with the measured span.
            if (configuration.LiveStream && max == TimeSpan.Zero)
            {
                infoElements.RemoveAll(x => x.Id.ElementId == ElementType.Duration);
            }

            if (previousSegment != null)
            {
                // PrevUid is added before the standard Info children, so it precedes SegmentUid. A
                // later NextUid from SetNextSegment is appended after them.
                ElementBinary prevSegmentUid =
                    ElementIdMap.Find(ElementType.PrevUid).Instantiate() as
                        ElementBinary;
                prevSegmentUid.Data = previousSegment.SegmentUid.ToByteArray();
                info.Children.Add(prevSegmentUid);
            }

            info.Children.AddRange(infoElements);

            ElementBase tracksMaster =
                ElementIdMap.Find(ElementType.Tracks).Instantiate();
            IEnumerable<ElementBase> trackElements =
                tracks.Select(t => t.TrackEbml);
            tracksMaster.Children.AddRange(trackElements);
            segment.Children.Add(tracksMaster);

            // All tags go into one Tag as SimpleTag name and string pairs; live streams get no
            // tags.
            if (configuration.Tags.Count > 0 && !configuration.LiveStream)
            {
                ElementBase eleTags =
                    ElementIdMap.Find(ElementType.Tags).Instantiate();
                segment.Children.Add(eleTags);
                ElementBase eleTag =
                    ElementIdMap.Find(ElementType.Tag).Instantiate();
                eleTags.Children.Add(eleTag);

                foreach (KeyValuePair<string, string> kv in configuration.Tags)
                {
                    ElementBase eleSimpleTag =
                        ElementIdMap.Find(ElementType.SimpleTag).Instantiate();

                    ElementUtf8 eleTagName =
                        ElementIdMap.Find(ElementType.TagName).Instantiate() as
                            ElementUtf8;
                    eleTagName.Value = kv.Key;

                    ElementUtf8 eleTagString =
                        ElementIdMap.Find(ElementType.TagString).Instantiate() as
                            ElementUtf8;
                    eleTagString.Value = kv.Value;

                    eleSimpleTag.Children.Add(eleTagName);
                    eleSimpleTag.Children.Add(eleTagString);

                    eleTag.Children.Add(eleSimpleTag);
                }
            }

            if (configuration.CreateFakeCuePoints)
            {
                configuration.FakeCuePoints = new List<ElementBase>();
                TimeSpan cuePointMarkInterval = TimeSpan.FromSeconds(5);
                long startPoint = 214748364700;
                long steps = 1024 * 1024;
                TimeSpan currentTime = TimeSpan.Zero;
                // One cue point per full 5-second interval of the longest track. For example, 23 s
                // gives 4 points at 0, 5, 10 and 15 s, with positions startPoint, startPoint +
                // 1048576 and so on; anything under 5 s gives none.
                int cuePointItemCount =
                    (int) (max.TotalMilliseconds /
                           cuePointMarkInterval.TotalMilliseconds);

                // Cue points refer to the first video track, falling back to the first audio
                // track.
                TrackAggregate prefTrack = tracks.FirstOrDefault(t =>
                    t.TrackInfo.MediaContentType ==
                    MediaContentType.Video);

                if (prefTrack == null)
                {
                    prefTrack = tracks.FirstOrDefault(t =>
                        t.TrackInfo.MediaContentType ==
                        MediaContentType.Audio);
                }

                if (prefTrack == null)
                {
                    throw new NotSupportedException(
                        "It seems like there is no video track OR audio track");
                }

                for (int i = 0; i < cuePointItemCount; i++)
                {
                    // The returned CuePoints are also kept in configuration.FakeCuePoints.
                    configuration.FakeCuePoints.Add
                    (
                        kaxCues.AddSample(currentTime,
                            prefTrack.TrackInfo.TrackNumber,
                            startPoint)
                    );

                    startPoint += steps;
                    currentTime += cuePointMarkInterval;
                }

                // The cues are added to the segment here. When IncludeSeekInformation is also set,
                // Commit does not add kaxCues again.
                segment.Children.Add(kaxCues);
            }

            // Kept so Write, SetNextSegment and Commit can reach the tree.
            thisSegment = segment;
            return segment;
        }

        MatroskaCluster CreateCluster(MediaBuffer<byte> buffer)
        {
            // The cluster timecode comes from the buffer's own start time, not the segment start,
            // so it is absolute in scaled units.
            long timeCode =
                (long) (buffer.StartTime.TotalSeconds *
                        configuration.TimeCodeScaleNanoRatio);
            return new MatroskaCluster(configuration, thisSegment, segmentTimeCode,
                timeCode, lastBlockTimecodes);
        }

        public void SetNextSegment(MatroskaSegment segment)
        {
            ElementMasterElement infoMaster =
                thisSegment.FindFirstChild<ElementMasterElement>(ElementType.Info);
            ElementBinary trackSegment =
                ElementIdMap.Find(ElementType.NextUid).Instantiate() as ElementBinary;
            trackSegment.Data = segment.SegmentUid.ToByteArray();
            infoMaster.Children.Add(trackSegment);
        }

        public bool Write(TrackInfo track, MediaBuffer<byte> buffer,
            EbmlWriter writer)
        {
            // Overwritten on every call, so this is the end time of the last buffer written, not
            // the latest end seen.
            segmentCurrentBlockEndTime = buffer.EndTime;

            if (currentCluster == null)
            {
                // The first buffer fixes the segment start and opens the first cluster.
                segmentFirstBlockStartTime = buffer.StartTime;
                currentCluster = CreateCluster(buffer);
            }

            // Only live streams treat a backward jump before the segment start, or a flagged
            // discontinuity, as a cluster break.
            bool discontinuity = (buffer.StartTime < segmentFirstBlockStartTime ||
                                  buffer.IsDiscontinuity) &&
                                 configuration.LiveStream;

            if (currentCluster.IsFull | discontinuity)
            {
                // In effect a new cluster opens exactly when the current one is full or a live
                // discontinuity arrives; a video keyframe by itself does not start one.
                if ((track.MediaContentType == MediaContentType.Video &&
                     buffer.IsKeyFrame) | discontinuity || currentCluster.IsFull)
                {
                    // Live clusters are not segment children, so the closing cluster must be
                    // written and flushed here or it would never be output.
                    if (configuration.LiveStream)
                    {
                        currentCluster.ThisClusterElement.WriteElement(writer);
                        writer.Flush();
                    }

                    currentCluster = CreateCluster(buffer);
                }
            }

            // The buffer that triggered a new cluster becomes that cluster's first block.
            ElementBlock eleBlock = currentCluster.Write(track, buffer);

            if (configuration.IncludeSeekInformation && buffer.IsKeyFrame)
            {
                // The cue keeps the block and cluster so the cluster's position can be filled in
                // when the Cues are written.
                kaxCues.AddSample(buffer, eleBlock, currentCluster);
            }

            return true;
        }

        /// <summary>
        /// Writes the cluster still open in live mode, where clusters are written as they fill.
        /// </summary>
        internal bool WriteOpenCluster(EbmlWriter writer)
        {
            currentCluster?.ThisClusterElement.WriteElement(writer);
            // Returns whether a cluster existed to write, which is false before the first buffer.
            return currentCluster != null;
        }

        public bool Commit(EbmlWriter writer)
        {
            // Duration may be absent, since Init removes it for live streams with zero length.
            List<ElementFloat> duration = thisSegment.FindAll<ElementFloat>(ElementType.Duration);

            if (duration.Count != 0 && !configuration.LiveStream)
            {
                ElementFloat eleDuration = duration.First();
                eleDuration.Value =
                    (segmentCurrentBlockEndTime - segmentFirstBlockStartTime)
                    .TotalSeconds*configuration.TimeCodeScaleNanoRatio;
            }

            // With fake cue points the Cues were already added in Init; otherwise they go last,
            // after every cluster child.
            if (configuration.IncludeSeekInformation && !configuration.CreateFakeCuePoints)
            {
                thisSegment.Children.Add(kaxCues);
            }

            // Writes the whole tree. In live mode it holds no clusters, which are written by Write
            // and WriteOpenCluster instead.
            thisSegment.WriteElement(writer);
            return true;
        }
    }
}
