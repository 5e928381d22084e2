namespace GarriTor.Adaptive
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Common;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.ComponentModel;
    using SmoothStreaming;

    /// <summary>
    /// Represents a track that can switch bitrates into a <see cref="SmoothStreamingClient"/>
    /// </summary>
    public sealed class SmoothStreamingAdaptiveTrackInfo : AdaptiveTrackInfo
    {
        /// <summary>
        /// The <see cref="SmoothStreamingClient"/> that owns the track
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly SmoothStreamingClient client;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Queue<AdaptiveSample> samples;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal IMeasuredDownloader MeasuredDownloader;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal string Name;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool nextChunkIsNewBitrate;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ulong nextChunkTimestamp;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        uint proposedBitrate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ulong runningNumber;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool active;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        uint selectedBitrate;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string language;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool endOfStream;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TimeSpan samplesQueueLength;

        /// <summary>
        /// Determines whether the track is the active track across all <see cref="SmoothStreamingClient"/> instances.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        public bool Active
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return active;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                active = value;
            }
        }

        /// <summary>
        /// The bitrate of the currently streaming media.
        /// </summary>
        public uint SelectedBitrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return selectedBitrate;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                selectedBitrate = value;
            }
        }

        /// <summary>
        /// Gets the language or locale for a audio track.
        /// </summary>
        /// <value>The language.</value>
        public string Language
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return language;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                language = value;
            }
        }

        /// <summary>
        /// Gets a value that represents the average bitrate of the track as measured by the number of audio and video bytes downloaded over one second.
        /// </summary>
        public override long AverageBitrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The downloader measures bytes per second, so the value is multiplied by 8 to
                // give bits per second.
                return this.MeasuredDownloader.AverageBytesPerSecond * 8;
            }
        }

        /// <summary>
        /// If <c>true</c>, the live streaming source has reached the end of a force-ended stream.
        /// </summary>
        internal bool EndOfStream
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return endOfStream;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                endOfStream = value;
            }
        }

        /// <summary>
        /// Determimes the amount of audio in the queue
        /// </summary>
        internal TimeSpan SamplesQueueLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return samplesQueueLength;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                samplesQueueLength = value;
            }
        }

        /// <summary>
        /// Adds a <see cref="QualityLevel"/> to the track. 
        /// </summary>
        /// <param name="qualityLevel">The quality level.</param>        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddQualityLevel(QualityLevel qualityLevel)
        {
            // The first quality level added becomes the proposed bitrate, so the track has
            // something to commit on its first GetNextChunk.
            if(this.Adaptations.Count == 0)
                this.SelectTrack(qualityLevel);

            this.Adaptations.Add(qualityLevel.ToTrackInfo());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SmoothStreamingAdaptiveTrackInfo"/> class.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="stream">The stream.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SmoothStreamingAdaptiveTrackInfo(SmoothStreamingClient client, StreamIndex stream)
        {
            this.samples = new Queue<AdaptiveSample>();
            this.MeasuredDownloader = new MeasuredHttpDownloader();
            this.client = client;
            this.EndOfStream = false;
            this.SamplesQueueLength = TimeSpan.Zero;
            this.Name = stream.Name;
            this.Language = stream.Language;
            this.Codec = Codec.Adaptive;

            // A stream type other than audio, video or text leaves MediaContentType at its default
            // value.
            switch (stream.Type)
            {
                case "audio":
                    this.MediaContentType = MediaContentType.Audio;
                    break;
                case "video":
                    this.MediaContentType = MediaContentType.Video;
                    break;
                case "text":
                    this.MediaContentType = MediaContentType.Text;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SmoothStreamingAdaptiveTrackInfo"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SmoothStreamingAdaptiveTrackInfo()
        {
            // This constructor leaves client and Name unset, so GetBitrates, SelectBitrate and
            // GetNextChunk need them before they can be used.
            this.samples = new Queue<AdaptiveSample>();
            this.MeasuredDownloader = new MeasuredHttpDownloader();
        }

        /// <summary>
        /// Gets the available bitrates.
        /// </summary>
        /// <returns>An enumerator</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IEnumerable<uint> GetBitrates()
        {
            return this.client.FindStreamIndex(this.Name).QualityLevels.Select(q => q.Bitrate);
        }

        /// <summary>
        /// Register a bitrate to change to. This change will not be effective until the next <see cref="AdaptiveSample"/> is fetched using <see cref="GetNextSample"/>
        /// </summary>
        /// <param name="bitrate">The bitrate.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SelectBitrate(uint bitrate)
        {
            // If no quality level has this bitrate, Find returns null and SelectTrack dereferences
            // it.
            this.SelectTrack(this.client.FindStreamIndex(this.Name).QualityLevels.Find(q => q.Bitrate == bitrate));
        }

        /// <summary>
        /// Registers a quality level to change to. This change will not be effective until the next <see cref="AdaptiveSample"/> is fetched using <see cref="GetNextSample"/>
        /// </summary>
        /// <param name="qualityLevel">The quality level.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SelectTrack(QualityLevel qualityLevel)
        {
            this.proposedBitrate = qualityLevel.Bitrate;
        }

        /// <summary>
        /// Selects the proposed track.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CommitBitrateChanges()
        {
            // Media is swapped only when the bitrate actually changes. FindTrackInfoByBitrate
            // returns null when no adaptation has the proposed bitrate.
            if(this.SelectedBitrate != this.proposedBitrate)
            {
                this.SelectedBitrate = this.proposedBitrate;
                var track = this.FindTrackInfoByBitrate(this.proposedBitrate);
                this.Media = track.Media;
                this.nextChunkIsNewBitrate = true;
            }
        }

        /// <summary>
        /// Finds the the <see cref="TrackInfo"/> by bitrate.
        /// </summary>
        /// <param name="bitrate">The bitrate.</param>
        /// <returns>A <see cref="TrackInfo"/> or <value>null</value></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        TrackInfo FindTrackInfoByBitrate(uint bitrate)
        {
            foreach(ExtendedTrackInfo trackInfo in this.Adaptations)
                if(trackInfo.Bitrate == (int)bitrate)
                    return trackInfo;

            return null;
        }

        /// <summary>
        /// Gets a <see cref="AdaptiveSample"/> using a FIFO (first-in, first-out) strategy. This means that the oldest <see cref="AdaptiveSample"/> in the stream will always be returned.
        /// </summary>
        /// <returns><value>null</value> if there are no more samples</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override AdaptiveSample GetNextSample()
        {
            // The queue and SamplesQueueLength are read and written only under this lock, so the
            // queued duration always matches the samples in the queue, even with a downloader
            // thread and a playback thread.
            lock(this.samples)
            {
                if(this.samples.Count == 0)
                    return null;

                AdaptiveSample sample = this.samples.Dequeue();

                // For example, 10 seconds queued minus a 2-second sample leaves 8 seconds, which
                // lets GetNextChunk download again.
                this.SamplesQueueLength -= sample.Sample.Duration;

                return sample;
            }
        }

        /// <summary>
        /// Clears the samples.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ClearSamples()
        {
            lock(this.samples)
            {
                this.samples.Clear();
                this.SamplesQueueLength = TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Adds a sample to the end of the queue
        /// </summary>
        /// <param name="sample">The sample.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddSample(AdaptiveSample sample)
        {
            lock(this.samples)
            {
                this.SamplesQueueLength += sample.Sample.Duration;
                this.samples.Enqueue(sample);
            }
        }

        /// <summary>
        /// Downloads the next chunk and queues its samples, unless enough samples are already queued
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetNextChunk()
        {
            // Committing first makes the chunk about to be downloaded use the proposed bitrate,
            // and it sets the flag that marks that chunk's first sample as a discontinuity.
            this.CommitBitrateChanges();

            // Downloading stops while at least ten seconds of samples are queued. The short sleep
            // keeps a caller that loops on this method from spinning, and the pending bitrate
            // change above has already been committed, so it still applies to the next chunk
            // fetched.
            if(this.SamplesQueueLength >= TimeSpan.FromSeconds(10.0))
            {
                Thread.Sleep(50);

                return;
            }

            var stream = this.client.FindStreamIndex(this.Name);
            StreamFragment fragment;

            // A Chunks value of zero means the chunk count is not known, as in a live stream, so
            // end of stream is only flagged when a count is given and every chunk has been taken.
            // For example, with 120 chunks the flag is set once runningNumber reaches 120.
            if (stream.Chunks != 0 && this.runningNumber == stream.Chunks)
            {
                this.EndOfStream = true;

                return;
            }

            fragment = this.client.FindFragmentByRunningNumber(stream, this.runningNumber);

            // When no fragment matches the running number yet, nothing advances, so the same
            // running number is tried again on the next call.
            if(fragment == null)
                return;

            QualityLevel qualityLevel = this.client.FindQualityLevel(stream, this.SelectedBitrate);

            var uri = stream.CreateAbsoluteChunkUrl(this.client.PresentationUrl, qualityLevel, fragment);
            Stream result = null;

            try
            {
                result = this.MeasuredDownloader.Download(uri);
            }
            catch
            {
                Trace.WriteLine("Chunk not found. Moving on. This may be due to redundant encoding for live streams.");
            }

            // The timestamp and running number advance even when the download failed, so a missing
            // chunk is skipped rather than retried. In that case result stays null and is passed
            // to Parse as it is.
            this.nextChunkTimestamp = this.nextChunkTimestamp + fragment.Duration;
            this.runningNumber++;

            Mp4FragmentReader reader = new Mp4FragmentReader();

            var fragmentPair = reader.Parse(result);

            // A fragment that did not parse yields no samples, but the running number has already
            // moved past it.
            if (fragmentPair == null)
                return;

            // Frame times are based on the fragment's start time, and a missing stream time scale
            // is passed as zero.
            foreach(var sample in reader.GetFrames(fragmentPair, stream.TimeScale.GetValueOrDefault(), fragment.ConvertToTimeSpan(fragment.Time)))
            {
                var adaptiveSample = new AdaptiveSample
                {
                    FragmentStart = fragment.ConvertToTimeSpan(fragment.Time),
                    FragmenEnd = fragment.ConvertToTimeSpan(fragment.Time + fragment.Duration),
                    Track = this.FindTrackInfoByBitrate(this.SelectedBitrate) as ExtendedTrackInfo,
                    Sample = sample
                };

                // Only the first sample of the first chunk after a bitrate change carries the
                // flags, because the flag is cleared as soon as it is used.
                if(this.nextChunkIsNewBitrate)
                {
                    adaptiveSample.ContainsNewBitrate = true;
                    sample.IsDiscontinuity = true;
                    this.nextChunkIsNewBitrate = false;
                }

                this.AddSample(adaptiveSample);
            }
        }
    }
}
