using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GarriTor.Adaptive.Common;
using GarriTor.Container.MP4;
using GarriTor.Helpers;

namespace GarriTor.Adaptive.SmoothStreaming
{
    /// <summary>SmoothStreamingServer serves as an instance of a fragmented or adaptive media stream container.</summary>
    public class SmoothStreamingServer
    {
        /// <summary>Collection of fragment aggregations method holds a list of media fragments ready to be packaged to the container.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Dictionary<Guid, AdaptiveMp4FragmentAggregation> fragmentAggregations;

        /// <summary>List of aggregations used for creating the lookahead fragments.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<AdaptiveMp4FragmentAggregation> lookAheadList;

        /// <summary>The media instance for a smooth streaming simple streaming format container.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SmoothStreamingMedia media;

        /// <summary>Aggregate configuration defines what kind of data is forwarded into the file system.</summary>
        public AdaptiveMp4FragmentAggregateConfiguration ContainerConfiguration;

        /// <summary>The lookahead count describes how many following fragments are announced in each written fragment.</summary>
        public int FragmentLookAheadCount;

        /// <summary>Instantiate a new object for smooth streaming format encoder. Method defaults a media duration for 90 minutes.</summary>
        public SmoothStreamingServer()
        {
            this.fragmentAggregations = new Dictionary<Guid, AdaptiveMp4FragmentAggregation>();
            this.lookAheadList = new List<AdaptiveMp4FragmentAggregation>();
            this.media = new SmoothStreamingMedia();
            this.ContainerConfiguration = new AdaptiveMp4FragmentAggregateConfiguration();
            this.FragmentLookAheadCount = 2;
            // 54000000000 equals 90 minutes only at a 10,000,000-per-second time scale: 5400 s ×
            // 10^7.
            this.media.Duration = 54000000000ul;
        }

        /// <summary>Set or get indicator if media container is serving a live stream or not.</summary>
        public bool LiveStream { get => this.media.IsLive; set => this.media.IsLive = value; }

        /// <summary>Add new track to container. Smooth streaming associates a new container file for each track.</summary>
        /// <param name="track">
        /// Instance of smooth streaming track to be added to the media container.
        /// </param>
        /// <returns>Returns adaptive track methods returns the track.</returns>
        public SmoothStreamingAdaptiveTrackInfo AddTrack(SmoothStreamingAdaptiveTrackInfo track)
        {
            this.media.AddAdaptiveTrack(track);
            // Every added track rewrites the media-wide lookahead count, so FragmentLookAheadCount
            // must be set before AddTrack to take effect.
            this.media.LookaheadCount = (uint)this.FragmentLookAheadCount;
            var aggregation = this.CreateNewFragmentAggregation(track);
            this.fragmentAggregations.Add(aggregation.Id, aggregation);
            return track;
        }

        /// <summary>Create new fragment aggregation for a given adaptive chunk of audio, video or text (subtitles).</summary>
        /// <param name="track">Adaptive track defining the media fragment.</param>
        /// <returns>An instance of mp4 fragment aggregation class.</returns>
        private AdaptiveMp4FragmentAggregation CreateNewFragmentAggregation(SmoothStreamingAdaptiveTrackInfo track)
        {
            var request = new AdaptiveMp4FragmentAggregation
            {
                Configuration = this.ContainerConfiguration
            };

            request.Set(track);
            request.OnAdaptiveTrackFragmentReady = this.fragmentAggregation_OnAdaptiveTrackFragmentReady;
            return request;
        }

        /// <summary>Callback interface for frament aggregate to notify when a new chunk or fragment is ready to be dumped.</summary>
        /// <param name="sender">Main object using this callback interface with which the media event is associated with.</param>
        /// <param name="adaptiveTrackInfo">
        ///     Extended track information defining the left over information for processing the chunk or fragment.
        /// </param>
        private void fragmentAggregation_OnAdaptiveTrackFragmentReady(
            AdaptiveMp4FragmentAggregation sender,
            AdaptiveTrackInfo adaptiveTrackInfo)
        {
            var aggregation = sender;
            // A fresh copy replaces the finished aggregation under the same Id, so new samples go
            // to the copy while the finished one waits in the lookahead list.
            var currentFragment = aggregation.CreateZeroCopy();
            currentFragment.CurrentFragmentDuration = 0;
            // The next fragment starts where the finished one ends, e.g. base 20,000,000 plus
            // duration 20,000,000 gives 40,000,000.
            currentFragment.CurrentBaseTimeOffset = aggregation.CurrentBaseTimeOffset
                + aggregation.CurrentFragmentDuration;
            this.fragmentAggregations[currentFragment.Id] = currentFragment;

            this.lookAheadList.Add(aggregation);
            // Only fragments of this track are counted, because the list holds fragments of every
            // track.
            var lookAheads = this.lookAheadList.Count(a => a.Id == aggregation.Id);

            // A fragment is held back until FragmentLookAheadCount later fragments of its track
            // exist, so nothing is written for the first fragments of each track.
            if (lookAheads <= this.FragmentLookAheadCount)
            {
                return;
            }

            // The oldest held fragment of this track is the one written now, because its
            // successors' times are now known.
            var oldestFragment = this.lookAheadList.First(a => a.Id == aggregation.Id);
            this.lookAheadList.Remove(oldestFragment);

            // Take caps the announced fragments at the lookahead count even if more are queued.
            var neededLookAheads = this.lookAheadList
                .Where(a => a.Id == aggregation.Id)
                .Take(this.FragmentLookAheadCount);

            var fragmentRunDataBox = new TfrfBox();
            foreach (var nextLookAhead in neededLookAheads)
            {
                // Each entry announces a following fragment's start time and duration inside the
                // fragment written now.
                fragmentRunDataBox.DataFields.Add(new TfrfBoxDataFields
                {
                    AbsoluteTime = nextLookAhead.CurrentBaseTimeOffset,
                    Duration = nextLookAhead.CurrentFragmentDuration
                });
            }

            oldestFragment.AddBoxToFragmentTraf(fragmentRunDataBox);

            // This box carries the written fragment's own absolute time and duration.
            var fragmentDataBox = new TfxdBox
            {
                DataFields =
                {
                    AbsoluteTime = oldestFragment.CurrentBaseTimeOffset,
                    Duration = oldestFragment.CurrentFragmentDuration
                }
            };

            oldestFragment.AddBoxToFragmentTraf(fragmentDataBox);

            this.CommitFragmentAggregate(adaptiveTrackInfo, oldestFragment);
        }

        /// <summary>Committing the aggregate contents to the media container.</summary>
        /// <param name="adaptiveTrackInfo">Information defining the fragment.</param>
        /// <param name="aggregation">Media fragment to added to the media container.</param>
        private void CommitFragmentAggregate(
            AdaptiveTrackInfo adaptiveTrackInfo,
            AdaptiveMp4FragmentAggregation aggregation)
        {
            Precondition.Evaluate(aggregation != null, "This was called without a fragment to be sent to the encoder.");
            // The chunk entry is added before the files are written, so chunk.Time is available
            // for the file name.
            var chunk = this.media.AddChunk(
                aggregation.Id.ToString(),
                aggregation.CurrentBaseTimeOffset,
                aggregation.CurrentFragmentDuration);

            foreach (var trackFragment in aggregation.TrackFragments)
            {
                // The stream index is found by the track Id as a string, which must match the Name
                // given when the track was added.
                var streamIndex = this.media.StreamIndices.Find(s =>
                    s.Name == adaptiveTrackInfo.Id.ToString());

                // The Url template placeholders are filled with each fragment's bitrate and the
                // chunk start time, giving one file per bitrate and chunk.
                var outputPath = Path.Combine(this.ContainerConfiguration.OutputDirectory, streamIndex.Url)
                    .Replace("{bitrate}", trackFragment.ExtendedTrackInfo.Bitrate.ToString())
                    .Replace("{start time}", chunk.Time.ToString());
                // Creates any missing folders the filled-in Url names.
                Directory.CreateDirectory(Path.GetDirectoryName(outputPath));

                // FileMode.Create overwrites a file from an earlier run with the same bitrate and
                // start time.
                using (FileStream outputStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
                {
                    var mp4Writer = new MP4StreamWriter(outputStream);
                    trackFragment.MovieFragment.CommitSamplesToTrun(mp4Writer);
                    mp4Writer.Close();
                }
            }

            var assembledOutputFile = Path.Combine(
                this.ContainerConfiguration.OutputDirectory,
                "{0}.ismc");

            // The manifest is rewritten after every committed fragment, so it always lists the
            // chunks written so far.
            this.media.Serialize(string.Format(assembledOutputFile, "Manifest"));
        }

        /// <summary>Method finds the fragment aggregation with container id defined in parameter adaptive track.</summary>
        /// <param name="track">Defines the container to search the fragment for.</param>
        /// <returns>Method returns a fragment aggregation defined by the track info parameter.</returns>
        private AdaptiveMp4FragmentAggregation FindFragmentAggregate(AdaptiveTrackInfo track)
        {
            // First throws when no aggregation has the track's Id, so an unadded track fails here
            // rather than returning null.
            return this.fragmentAggregations.First(f => f.Key == track.Id).Value;
        }

        /// <summary>Write samples with the given track to the media container.</summary>
        /// <param name="track">Id describing the track and the container where the samples are dumped into.</param>
        /// <param name="originalDuration">Amount of media contained in these samples.</param>
        /// <param name="samples">Transcoded media encapsulated into an adaptive method parameters class.</param>
        /// <returns>Method indicates the status of the writing process.</returns>
        public AdaptiveWriteStatus WriteTrack(
            SmoothStreamingAdaptiveTrackInfo track,
            TimeSpan originalDuration,
            List<AdaptiveSample> samples)
        {
            // One sample per adaptation of the track is required on each call.
            Precondition.Evaluate(samples.Count == track.Adaptations.Count, "Unit multiplexing samples not supported yet.");

            var fragmentAggregation = this.FindFragmentAggregate(track);
            Precondition.Evaluate(fragmentAggregation != null, "Track must be added to the server before writing samples.");
            // A true result from CommitAdaptiveSamples is reported as SampleAdded, false as
            // FragmentWritten.
            return fragmentAggregation == null || fragmentAggregation.CommitAdaptiveSamples(originalDuration, samples) ? AdaptiveWriteStatus.SampleAdded : AdaptiveWriteStatus.FragmentWritten;
        }
    }
}
