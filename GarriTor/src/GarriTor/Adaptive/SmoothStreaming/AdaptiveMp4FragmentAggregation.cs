/*
 * Collects encoded samples for one adaptive track into one MP4 fragment writer per adaptation, and
 * raises ready events once enough media time has built up for a chunk. Set must run first: it
 * builds the per-adaptation AdaptiveTrackFragment list that CommitAdaptiveSamples and
 * AddBoxToFragmentTraf work on, and it records the track info that CreateZeroCopy and the events
 * use. CommitAdaptiveSamples adds the call's duration to CurrentFragmentDuration and passes H.264
 * and AAC samples through their transforms before handing them to the matching writer. It then
 * compares the running duration with the configured chunk length. When that length is reached,
 * each fragment is announced through OnAdaptiveBitrateChunkReady, followed by one
 * OnAdaptiveTrackFragmentReady for the whole track.
 */
namespace GarriTor.Adaptive.SmoothStreaming
{
    using GarriTor.Adaptive.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using global::GarriTor.Container.MP4;
    using global::GarriTor.Helpers;

    public class AdaptiveMp4FragmentAggregation
    {
        /// <summary>
        /// The transforms are shared by every sample this instance commits, whatever its track; a
        /// copy made by CreateZeroCopy gets new ones from its own constructor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly AacTransform aacTransform;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly H264Transform h264Transform;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AdaptiveTrackInfo adaptiveTrackInfo;
        public AdaptiveMp4FragmentAggregateConfiguration Configuration;
        public Guid Id;
        public AdaptiveTrackFragmentReadyDelegate OnAdaptiveTrackFragmentReady;
        public List<AdaptiveTrackFragment> TrackFragments;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ulong currentBaseTimeOffset;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private ulong currentFragmentDuration;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AdaptiveBitrateChunkReadyDelegate adaptiveBitrateChunkReady;

        public AdaptiveMp4FragmentAggregation()
        {
            this.aacTransform = new AacTransform();
            this.h264Transform = new H264Transform();
            this.Configuration = new AdaptiveMp4FragmentAggregateConfiguration();
            this.TrackFragments = new List<AdaptiveTrackFragment>();
            this.CurrentBaseTimeOffset = 0L;
            this.CurrentFragmentDuration = 0L;
        }

        public ulong CurrentBaseTimeOffset
        {
            get { return this.currentBaseTimeOffset; }
            internal set { this.currentBaseTimeOffset = value; }
        }

        public ulong CurrentFragmentDuration
        {
            get { return this.currentFragmentDuration; }
            internal set { this.currentFragmentDuration = value; }
        }

        /// <summary>
        /// Adds and removes handlers without a lock. Each pass builds a new delegate from the value
        /// last read and swaps it in only if the field still holds that value. It retries when
        /// another thread changed the field in between, so concurrent subscriptions are not lost.
        /// </summary>
        public event AdaptiveBitrateChunkReadyDelegate OnAdaptiveBitrateChunkReady
        {
            add
            {
                AdaptiveBitrateChunkReadyDelegate onAdaptiveBitrateChunkReady;
                AdaptiveBitrateChunkReadyDelegate current = this.adaptiveBitrateChunkReady;
                do
                {
                    onAdaptiveBitrateChunkReady = current;
                    AdaptiveBitrateChunkReadyDelegate combined =
                        (AdaptiveBitrateChunkReadyDelegate) Delegate.Combine(onAdaptiveBitrateChunkReady, value);
                    current =
                        System.Threading.Interlocked.CompareExchange(ref this.adaptiveBitrateChunkReady, combined,
                            onAdaptiveBitrateChunkReady);
                } while (current != onAdaptiveBitrateChunkReady);
            }
            remove
            {
                AdaptiveBitrateChunkReadyDelegate onAdaptiveBitrateChunkReady;
                AdaptiveBitrateChunkReadyDelegate current = this.adaptiveBitrateChunkReady;
                do
                {
                    onAdaptiveBitrateChunkReady = current;
                    AdaptiveBitrateChunkReadyDelegate remaining =
                        (AdaptiveBitrateChunkReadyDelegate) Delegate.Remove(onAdaptiveBitrateChunkReady, value);
                    current =
                        System.Threading.Interlocked.CompareExchange(ref this.adaptiveBitrateChunkReady, remaining,
                            onAdaptiveBitrateChunkReady);
                } while (current != onAdaptiveBitrateChunkReady);
            }
        }

        /// <summary>
        /// Appends one AdaptiveTrackFragment per adaptation to TrackFragments without clearing it,
        /// so each call adds more. Each fragment gets its own media header box carrying the
        /// configured time scale, plus its own writer configuration; both are handed to its
        /// Mp4FragmentWriter.
        /// </summary>
        public void Set(AdaptiveTrackInfo adaptiveTrack)
        {
            this.Id = adaptiveTrack.Id;
            this.adaptiveTrackInfo = adaptiveTrack;
            foreach (TrackInfo info in adaptiveTrack.Adaptations)
            {
                MediaHeaderBox box = new MediaHeaderBox( 0 ) {TimeScale = this.Configuration.TimeScale};
                MP4WriterConfiguration configuration = new MP4WriterConfiguration();
                AdaptiveTrackFragment item = new AdaptiveTrackFragment
                {
                    AdaptiveTrackInfo = adaptiveTrack,
                    ExtendedTrackInfo = info as ExtendedTrackInfo,
                    MovieFragment = new Mp4FragmentWriter(info, box, configuration),
                    WriterConfiguration = configuration,
                    MeaderheaderBox = box
                };
                this.TrackFragments.Add(item);
            }
        }

        /// <summary>
        /// Builds an aggregation that shares this one's track info, configuration, handlers,
        /// durations, header boxes and writer configurations, with each writer replaced by the
        /// result of its own CreateZeroCopy. The new TrackFragments list is separate, so adding to
        /// one list does not change the other.
        /// </summary>
        public AdaptiveMp4FragmentAggregation CreateZeroCopy()
        {
            var computed = new AdaptiveMp4FragmentAggregation
            {
                Id = this.adaptiveTrackInfo.Id,
                adaptiveTrackInfo = this.adaptiveTrackInfo,
                CurrentFragmentDuration = this.CurrentFragmentDuration,
                CurrentBaseTimeOffset = this.CurrentBaseTimeOffset,
                adaptiveBitrateChunkReady = this.adaptiveBitrateChunkReady,
                OnAdaptiveTrackFragmentReady = this.OnAdaptiveTrackFragmentReady,
                Configuration = this.Configuration
            };
            foreach (var fragment in TrackFragments)
            {
                var trackFragment = new AdaptiveTrackFragment {
                    AdaptiveTrackInfo = fragment.AdaptiveTrackInfo,
                    ExtendedTrackInfo = fragment.ExtendedTrackInfo,
                    MovieFragment = fragment.MovieFragment.CreateZeroCopy(),
                    WriterConfiguration = fragment.WriterConfiguration,
                    MeaderheaderBox = fragment.MeaderheaderBox,
                };
                computed.TrackFragments.Add(trackFragment);
            }
            return computed;
        }

        public bool CommitAdaptiveSamples(TimeSpan originalDuration, List<AdaptiveSample> inputSamples)
        {
            // Converts to time-scale ticks rounded to the nearest, e.g. 2.0 s at a time scale of
            // 10,000,000 adds 20,000,000.
            this.CurrentFragmentDuration += (ulong) (originalDuration.TotalSeconds*Configuration.TimeScale + 0.5);
            foreach (AdaptiveSample sample in inputSamples)
            {
                // Routes each sample to the fragment whose adaptation has the same Id as the
                // sample's track; a sample for no known adaptation fails the check below.
                AdaptiveTrackFragment fragment = this.TrackFragments.Find(s => s.ExtendedTrackInfo.Id==sample.Track.Id);
                Precondition.Evaluate(fragment != null, "null ptr exception");
                if (sample.Track.Codec == Codec.H264)
                {
                    // Only one frame per sample is supported; a result with no frames adds
                    // nothing.
                    H264TransformPackage package = this.h264Transform.TransformNal(sample.Sample);
                    if (package.FrameData.Count > 0)
                    {
                        Precondition.Evaluate(package.FrameData.Count == 1, "todo: handle multiple nal packets in a sample");
                        fragment.MovieFragment.AddSample(package.FrameData[0]);
                    }
                }
                else if (sample.Track.Codec == Codec.Aac)
                {
                    AacTransformPackage package = this.aacTransform.TransformAdts(sample.Sample, false);
                    // A null FrameData adds nothing to the writer.
                    if (package.FrameData != null)
                    {
                        fragment.MovieFragment.AddSample(package.FrameData);
                    }
                }
                else
                {
                    // Other codecs go to the writer unchanged.
                    fragment.MovieFragment.AddSample(sample.Sample);
                }
            }
            // True means the chunk length has not been reached yet. False means it was reached in
            // this call, and the ready events have already fired.
            return !this.CheckCongestion(inputSamples);
        }

        /// <summary>
        /// The same Box instance goes to every adaptation's writer.
        /// </summary>
        public  void AddBoxToFragmentTraf(Box box)
        {
            foreach (var fragment in this.TrackFragments)
            {
                 fragment.MovieFragment.AddBoxToTraf(box);
            }
        }

        /// <summary>
        /// The threshold is the chunk length in ticks, truncated. With an ApproximateChunkDuration
        /// of 4 s at a time scale of 1000 it is 4000, so two commits of 2.0 s give 2000 (no events)
        /// and then 4000 (events fire). Chunk-ready fires once per fragment, and all of those calls
        /// come before the single track-fragment-ready call.
        /// </summary>
        private bool CheckCongestion(List<AdaptiveSample> inputSamples)
        {
            bool flag = (ulong) this.CurrentFragmentDuration >=
                        (ulong) (this.Configuration.ApproximateChunkDuration.TotalSeconds*(double) this.Configuration.TimeScale);
            if (flag)
            {
                foreach (AdaptiveTrackFragment fragment in this.TrackFragments)
                {
                    if (this.adaptiveBitrateChunkReady != null)
                    {
                        this.adaptiveBitrateChunkReady(this, fragment.AdaptiveTrackInfo, fragment.ExtendedTrackInfo, fragment.MovieFragment);
                    }
                }
                if (this.OnAdaptiveTrackFragmentReady != null)
                {
                    this.OnAdaptiveTrackFragmentReady(this, this.adaptiveTrackInfo);
                }
            }
            return flag;
        }
    }
}
