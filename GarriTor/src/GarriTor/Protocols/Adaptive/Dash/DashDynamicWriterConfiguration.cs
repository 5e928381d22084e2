using System;
using System.Collections.Generic;
using System.Linq;
using GarriTor.Adaptive.Common;

namespace GarriTor.Protocols.Adaptive.Dash
{
    /// <summary>
    /// Configuration of a live (dynamic) DASH presentation: the static settings plus how often a
    /// client reloads the manifest and how far back segments stay available.
    /// </summary>
    public class DashDynamicWriterConfiguration : DashIsoWriterConfigurationBase
    {
        public DashDynamicWriterConfiguration(string basePath)
            : base(basePath)
        {
            this.ProfileUrn = "urn:mpeg:dash:profile:isoff-live:2011";
        }

        public TimeSpan MinimumUpdatePeriod { get; set; }

        public TimeSpan TimeShiftBufferDepth { get; set; }
    }

    /// <summary>
    /// The adaptive track that DashIsoWriter builds around a plain track: its adaptations are the
    /// representations written, and it hands out no samples itself.
    /// </summary>
    public class DashAdaptiveTrackInfo : AdaptiveTrackInfo
    {
        /// <summary>Number, content type, codec and media are those of the first adaptation.</summary>
        public override int TrackNumber
        {
            get { return Adaptations.Count > 0 ? Adaptations[0].TrackNumber : base.TrackNumber; }
            set { base.TrackNumber = value; }
        }

        public override MediaContentType MediaContentType
        {
            get { return Adaptations.Count > 0 ? Adaptations[0].MediaContentType : base.MediaContentType; }
            set { base.MediaContentType = value; }
        }

        public override Codec Codec
        {
            get { return Adaptations.Count > 0 ? Adaptations[0].Codec : base.Codec; }
            set { base.Codec = value; }
        }

        public override ITrackDescriptor Media
        {
            get { return Adaptations.Count > 0 ? Adaptations[0].Media : base.Media; }
            set { base.Media = value; }
        }

        public override IEnumerable<uint> GetBitrates()
        {
            return Adaptations.OfType<ExtendedTrackInfo>().Select(a => (uint)a.Bitrate);
        }

        public override void SelectBitrate(uint bitrate)
        {
        }

        public override long AverageBitrate
        {
            get { return GetBitrates().Any() ? (long)GetBitrates().Average(b => b) : 0; }
        }

        public override AdaptiveSample GetNextSample()
        {
            return null;
        }

        public override void ClearSamples()
        {
        }
    }

    /// <summary>The segment being flushed: its number, track, start time and duration.</summary>
    public class SegmentInformation
    {
        public SegmentInformation(long segmentToBeWritten, AdaptiveTrackInfo track, TimeSpan startTime, TimeSpan duration)
        {
            SegmentToBeWritten = segmentToBeWritten;
            Track = track;
            StartTime = startTime;
            Duration = duration;
        }

        public long SegmentToBeWritten { get; }

        public AdaptiveTrackInfo Track { get; }

        public TimeSpan StartTime { get; }

        public TimeSpan Duration { get; }
    }
}
