using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using GarriTor.Adaptive.Common;
using GarriTor.Container;
using GarriTor.Container.MP4;
using GarriTor.Helpers;
using GarriTor.Protocols.Adaptive.Dash.Manifest;

// ReSharper disable InconsistentNaming
namespace GarriTor.Protocols.Adaptive.Dash
{
    /// <summary>
    /// Writes the initialization segment and the media segments of one adaptive track.
    /// </summary>
    internal class DashIsoWriterAdaptiveTrackHandler
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly DashIsoWriterConfigurationBase configuration;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly MP4WriterConfiguration fragmentWriterConfiguration;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly Mp4Writer initializationSegment;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly string initSegmentName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly IDashPresentationWriter presentationWriter;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string segmentTemplateName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Mp4FragmentWriter currentFragment;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan currentFragmentDuration;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan currentSegmentFirstFrameStartTime;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan segmentDurationOverShoot;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool wasFlushed;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly AdaptiveTrackInfo adaptiveTrackInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="DashIsoWriterAdaptiveTrackHandler"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="trackInfo">The track information.</param>
        /// <param name="presentationWriter">The presentation documenter.</param>
        public DashIsoWriterAdaptiveTrackHandler(DashIsoWriterConfigurationBase configuration, AdaptiveTrackInfo trackInfo, IDashPresentationWriter presentationWriter)
        {
            this.fragmentWriterConfiguration = new MP4WriterConfiguration(IsoStreamingMode.Dash);
            this.initializationSegment = new Mp4Writer();

            // These are placeholders only; the constructor loop replaces both names once the track
            // has at least one adaptation.
            this.initSegmentName = "Init{0}.mp4";
            this.segmentTemplateName = "Init{0}.mp4";
            this.currentFragmentDuration = TimeSpan.Zero;
            this.currentSegmentFirstFrameStartTime = TimeSpan.Zero;
            this.segmentDurationOverShoot = TimeSpan.Zero;

            this.presentationWriter = presentationWriter;
            this.configuration = configuration;
            this.CurrentSegmentNumber = 1;
            this.adaptiveTrackInfo = trackInfo;

            // Init segments are fragmented MP4 with major brand "msdh". The compatible brands are
            // cleared first so that only "msdh" and "iso6" are listed.
            this.initializationSegment.Configuration = new MP4WriterConfiguration(IsoStreamingMode.Dash)
            {
                InitialTrackNumber = trackInfo.TrackNumber,
                UseFragments = true,
                MajorBrand = "msdh",
            };

            this.initializationSegment.Configuration.CompatibleBrands.Clear();

            this.initializationSegment.Configuration.CompatibleBrands.Add("msdh");
            this.initializationSegment.Configuration.CompatibleBrands.Add("iso6");

            var trackReferences = new System.Collections.Generic.List<TrackInfo>();
            // Every adaptation is registered with the manifest writer, but the names are
            // overwritten on each pass, so the handler's own file names follow the last
            // adaptation.
            foreach(var internalTrackInfo in this.AdaptiveTrackInfo.Adaptations)
            {
                var createdTrack = this.initializationSegment.AddTrack(internalTrackInfo);

                trackReferences.Add(createdTrack);

                this.initSegmentName = string.Format("{0}{1}.mp4", this.configuration.CustomAppendix, createdTrack.TrackNumber);
                // "$Number$" is left in the name as the DASH template token. WriteSegmentToStorage
                // replaces it, so segment 3 of track 2 with appendix "v" becomes
                // "vSegment2_3.mp4".
                this.segmentTemplateName = string.Format("{0}Segment{1}_{2}.mp4", this.configuration.CustomAppendix, createdTrack.TrackNumber, "$Number$");
                this.presentationWriter.AddTrack(createdTrack, this.initSegmentName, this.segmentTemplateName);
            }

            // The adaptations are replaced with the instances the init writer returned, which
            // carry the track numbers it assigned.
            this.AdaptiveTrackInfo.Adaptations = trackReferences;
        }

        /// <summary>
        /// Gets the adaptive track information. Which is used for manifest and file creation.
        /// </summary>
        public AdaptiveTrackInfo AdaptiveTrackInfo => this.adaptiveTrackInfo;
        /// <summary>
        /// Gets the number of the segment that is written next.
        /// </summary>
        public long CurrentSegmentNumber { get; private set; }

        /// <summary>
        /// Event called before a flush to storage takes place. Set CancelOperation to True to prevent the default write of the segment,
        /// or set AlternativeStream to write the segment to a different stream.
        /// </summary>
        protected internal event EventHandler<DashSegmentBeforeFlushEventArgs> BeforeFlush;

        /// <summary>
        /// Event called after segment was flushed to storage.
        /// </summary>
        protected internal event EventHandler<DashSegmentAfterFlushEventArgs> AfterFlush;

        /// <summary>
        /// Writes the initialize segment to storage.
        /// </summary>
        /// <param name="manifestStream">The manifest stream.</param>
        /// <returns></returns>
        public bool WriteInitSegment(Stream manifestStream)
        {
            // initSegmentName holds no "{0}" after the constructor loop, so Format leaves it as it
            // is. The manifestStream parameter is not used here.
            var filename = Path.Combine(this.configuration.BasePath, string.Format(this.initSegmentName, this.AdaptiveTrackInfo.TrackNumber));

            // The base path is created on demand. CreateDirectory on an existing path does not
            // throw.
            if (!Directory.Exists(this.configuration.BasePath))
            {
                Directory.CreateDirectory(this.configuration.BasePath);
            }

            var initSegmentStream = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            {
                var result = this.initializationSegment.Init(initSegmentStream);

                // The init writer is disposed after one use, so this method is meant to run once
                // per handler.
                this.initializationSegment.Dispose();

                initSegmentStream.Close();

                return result;
            }
        }

        /// <summary>
        /// Writes the current sample to a segment.
        /// </summary>
        /// <param name="trackInfo">The track information which is used to identify the <see cref="MediaContentType"/> of the stream</param>
        /// <param name="buffer">The input buffer. This must contain the smallest data unit. <see cref="MediaBuffer{T}" /> of a <see cref="Frame" /></param>
        /// <returns></returns>
        public bool WriteTrack(TrackInfo trackInfo, MediaBuffer<byte> buffer)
        {
            // Create a new fragment if required
            if (this.currentFragment == null)
            {
                // Timescale defaults to 1000 ticks per second. Video uses the framerate times
                // 1000, e.g. 25 fps gives 25000, or 90000 like the init segment when the frame
                // rate is unknown, and audio uses the sample rate, e.g. 48000.
                uint timeScale = 1000;

                if (trackInfo.MediaContentType == MediaContentType.Video)
                {
                    var framerate = trackInfo.Media.As<VideoTrackDescriptor>().Framerate;
                    timeScale = framerate > 0 ? (uint)(framerate * 1000) : 90000;
                }

                if (trackInfo.MediaContentType == MediaContentType.Audio)
                {
                    timeScale = (uint)trackInfo.Media.As<AudioTrackDescriptor>().SampleFrequency;
                }

                var mediaHeader = new MediaHeaderBox(0)
                {
                    TimeScale = timeScale
                };

                this.currentFragment = new Mp4FragmentWriter(trackInfo, mediaHeader, this.fragmentWriterConfiguration);
            }

            // write seggment to storage if segment needs a flush
            if (this.currentFragmentDuration + this.segmentDurationOverShoot >= this.configuration.SegmentDuration
                && (trackInfo.MediaContentType != MediaContentType.Video || buffer.IsKeyFrame))
            {
                // The overshoot carries how far past the target length this segment ran and
                // shortens the next one, which keeps segment boundaries from drifting. For a 2 s
                // target, a 2.4 s segment leaves 0.4 s, so the next one flushes once it reaches
                // 1.6 s.
                this.segmentDurationOverShoot = this.segmentDurationOverShoot + (this.currentFragmentDuration - this.configuration.SegmentDuration);

                // The check runs before the new buffer is added, so the buffer that triggers the
                // flush opens the next segment instead of ending this one. Video only flushes on a key frame.
                this.WriteSegmentToStorage();

                this.wasFlushed = true;
                this.currentFragmentDuration = TimeSpan.Zero;
            }

            // ensure first frame of a segment is a key frame
            if (this.wasFlushed)
            {
                // Video flushes only on a real key frame; other media are flagged here, so every
                // media segment starts on a random access point.
                buffer.IsKeyFrame = true;

                this.wasFlushed = false;
            }

            // An empty fragment means this buffer starts the segment, and its start time becomes
            // the base for the segment duration.
            if (this.currentFragment.Samples.Count == 0)
            {
                this.currentSegmentFirstFrameStartTime = buffer.StartTime;
            }

            this.currentFragment.AddSample(buffer);

            // remind time from current frame to current segment beginning
            this.currentFragmentDuration = buffer.EndTime - this.currentSegmentFirstFrameStartTime;

            return true;
        }

        /// <summary>
        /// Finalizes the presentation.
        /// </summary>
        public void FinalizePresentation()
        {
            // Zero duration means nothing was added since the last flush, so no empty segment file
            // is written.
            if (this.currentFragmentDuration == TimeSpan.Zero)
            {
                return;
            }

            this.WriteSegmentToStorage();
        }

        /// <summary>
        /// Assigns a new segment internal.
        /// </summary>
        public void AssignNewSegmentInternal()
        {
            // The zero copy keeps the track setup but starts with no samples. A null fragment
            // stays null until the next WriteTrack creates one.
            this.currentFragment = this.currentFragment?.CreateZeroCopy();

            this.currentFragmentDuration = TimeSpan.Zero;
        }

        private void WriteSegmentToStorage()
        {
            var info = new SegmentInformation(this.CurrentSegmentNumber, this.AdaptiveTrackInfo, this.currentSegmentFirstFrameStartTime, this.currentFragmentDuration);
            var eventArgs = new DashSegmentBeforeFlushEventArgs(info);

            this.OnBeforeFlush(eventArgs);

            // On cancel, nothing is written and the samples, segment number and AfterFlush are
            // left untouched, so the next write adds to the same fragment and segment number.
            if (eventArgs.CancelOperation)
            {
                return;
            }

            // The default path writes to the numbered template file under BasePath. An existing
            // file is overwritten.
            if (eventArgs.AlternativeStream == null)
            {
                var path = this.segmentTemplateName.Replace("$Number$", info.SegmentToBeWritten.ToString());
                using (var stream = new FileStream(Path.Combine(this.configuration.BasePath, path), FileMode.Create, FileAccess.Write))
                {
                    var fragmentWriter = new MP4StreamWriter(stream);

                    this.currentFragment.CommitSamplesToTrun(fragmentWriter);
                    fragmentWriter.Close();
                }
            }
            else
            {
                // The alternative stream belongs to the caller. The writer is closed here, which
                // may close that stream too.
                var fragmentWriter = new MP4StreamWriter(eventArgs.AlternativeStream);

                this.currentFragment.CommitSamplesToTrun(fragmentWriter);
                fragmentWriter.Close();
            }

            this.OnAfterFlush(new DashSegmentAfterFlushEventArgs(info));

            // The new segment must start empty, and the number is raised only after the write
            // succeeds, so a thrown exception does not skip a number.
            this.AssignNewSegmentInternal();

            this.CurrentSegmentNumber++;
        }

        /// <summary>
        /// Called before a flush to storage takes place. Set CancelOperation to True to prevent the default write of the segment, or set AlternativeStream to write the segment to a different stream.
        /// </summary>
        /// <param name="e">The <see cref="DashSegmentBeforeFlushEventArgs" /> instance containing the event data.</param>
        protected virtual void OnBeforeFlush(DashSegmentBeforeFlushEventArgs e)
        {
            this.BeforeFlush?.Invoke(this, e);
        }

        /// <summary>
        /// Called after file was flushed to storage.
        /// </summary>
        /// <param name="e">The <see cref="DashSegmentAfterFlushEventArgs" /> instance containing the event data.</param>
        protected virtual void OnAfterFlush(DashSegmentAfterFlushEventArgs e)
        {
            this.AfterFlush?.Invoke(this, e);
        }
    }
}
// ReSharper restore InconsistentNaming
