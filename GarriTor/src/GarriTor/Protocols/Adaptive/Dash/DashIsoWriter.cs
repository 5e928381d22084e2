using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using GarriTor.Adaptive.Common;
using GarriTor.Container;
using GarriTor.Container.MP4;
using GarriTor.Protocols.Adaptive.Dash;
using GarriTor.Protocols.Adaptive.Dash.Manifest;

namespace GarriTor.Protocols.Adaptive.Dash
{
    /// <summary>
    /// A MP4 Writer that supports MPEG-DASH.
    /// </summary>
    public class DashIsoWriter : IWriter, IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly IDashPresentationWriter presentationWriter;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<DashIsoWriterAdaptiveTrackHandler> tracks;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int runningTrackNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly DashIsoWriterConfigurationBase configuration;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string manifestName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private TimeSpan writtenDuration;

        /// <summary>
        /// Initializes a new instance of the <see cref="DashIsoWriter"/> class for a static presentation.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public DashIsoWriter(DashStaticWriterConfiguration configuration)
        {
            this.tracks = new List<DashIsoWriterAdaptiveTrackHandler>();
            this.runningTrackNumber = 1;

            this.configuration = configuration;
            this.presentationWriter = new DashStaticPresentationWriter(this, configuration);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DashIsoWriter"/> class for a dynamic presentation.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public DashIsoWriter(DashDynamicWriterConfiguration configuration)
        {
            this.tracks = new List<DashIsoWriterAdaptiveTrackHandler>();
            this.runningTrackNumber = 1;

            this.configuration = configuration;
            this.presentationWriter = new DashDynamicPresentationWriter(this, configuration);
        }

        private DashIsoWriterConfigurationBase Configuration => this.configuration;

        /// <summary>
        /// Dispose this instance.
        /// </summary>
        public void Dispose()
        {
            // Disposing writes out any partly filled segment of each track; tracks with nothing
            // pending are skipped.
            foreach (var oneTrack in this.tracks)
            {
                oneTrack.FinalizePresentation();
            }

            // Init wrote a static MPD before any sample, so it is written again with the length
            // of what was written, unless the configuration names one.
            if (this.configuration is DashStaticWriterConfiguration && this.manifestName != null)
            {
                if (this.configuration.PresentationDuration == TimeSpan.Zero)
                {
                    this.configuration.PresentationDuration = this.writtenDuration;
                }
                this.presentationWriter.WriteTo(this.manifestName);
            }
        }

        #region Track Management
        /// <summary>
        /// Add a track to the internal MPEG-DASH multi media container.
        /// Although an <see cref="AdaptiveTrackInfo"/> is expected as the parameters type <see cref="TrackInfo"/> is used instead to ensure compatibility.
        /// You could just pass a <see cref="TrackInfo"/> like vor <see cref="Mp4Writer"/>.AddTrack(TrackInfo track)
        /// to create a none adaptive single track presentation.
        /// </summary>
        /// <param name="track">The track.</param>
        /// <returns>
        /// The put adaptive information.
        /// </returns>
        public TrackInfo AddTrack(TrackInfo track)
        {
            AdaptiveTrackInfo adaptiveTrackInfo = null;

            // Track numbers are handed out from 1 in call order and overwrite whatever number the
            // caller set, so the incoming instance is changed too. WriteTrack later matches tracks
            // by this number.
            track.TrackNumber = this.runningTrackNumber++;

            if (track is AdaptiveTrackInfo)
            {
                adaptiveTrackInfo = track as AdaptiveTrackInfo;
            }
            else
            {
                // A plain TrackInfo is wrapped as the only adaptation of a new
                // DashAdaptiveTrackInfo, which gives a single, non-adaptive representation.
                adaptiveTrackInfo = new DashAdaptiveTrackInfo
                {
                    Adaptations = { track }
                };
            }

            // The handler adds the adaptations to its own init segment and registers them with the
            // manifest writer, so tracks must be added before Init is called.
            var newTrackInfo = new DashIsoWriterAdaptiveTrackHandler(this.Configuration, adaptiveTrackInfo, this.presentationWriter)
            {
            };

            // Per-track flush events are forwarded through this writer's events, so callers
            // subscribe once here and not on each handler.
            newTrackInfo.BeforeFlush += this.OnBeforeFlush;
            newTrackInfo.AfterFlush += this.OnAfterFlush;

            this.tracks.Add(newTrackInfo);

            // The returned info is the wrapper, whose Adaptations the handler has replaced with
            // the tracks created by its MP4 writer.
            return newTrackInfo.AdaptiveTrackInfo;
        }

        /// <summary>
        /// End a track, currently not used
        /// </summary>
        /// <param name="track">The track.</param>
        public void EndTrack(TrackInfo track)
        { }

        /// <summary>
        /// Initialize all tracks and the manifest
        /// </summary>
        /// <param name="filename">The initiaization filename.</param>
        /// <returns></returns>
        public bool Init(string filename)
        {
            // The stream is opened with FileMode.Create, so an existing file of that name is
            // truncated. Init(Stream) closes it; Dispose writes a static MPD again under the name.
            this.manifestName = filename;
            var stream = new FileStream(Path.Combine(this.Configuration.BasePath, filename), FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            
            return this.Init(stream);
        }

        /// <summary>
        /// Initializes all tracks and the manifest in the specified input stream.
        /// </summary>
        /// <param name="inputStream">The input stream.</param>
        /// <returns></returns>
        public bool Init(Stream inputStream)
        {
            var result = true;

            // Every track is still written after one fails; the result is true only if all init
            // segments succeeded.
            foreach (var oneTrack in this.tracks)
            {
                result &= oneTrack.WriteInitSegment(inputStream);
            }

            // The manifest is written after the track loop, into the same stream that was passed
            // to each track's WriteInitSegment.
            this.presentationWriter.WriteTo(inputStream);
            // The stream is closed here even when it came from the caller, so it cannot be reused
            // after Init.
            inputStream.Close();

            return result;
        }

        /// <summary>
        /// Writes a buffer into the specified track handler.
        /// </summary>
        /// <param name="track">The track.</param>
        /// <param name="inputBuffer">The input buffer.</param>
        /// <returns></returns>
        public bool WriteTrack(TrackInfo track, MediaBuffer<byte> inputBuffer)
        {
            // Lookup is by TrackNumber, so the TrackInfo passed in must be the one AddTrack
            // numbered. An unknown track returns false and the buffer is dropped.
            var baseTrackInfo = tracks.FirstOrDefault(t => t.AdaptiveTrackInfo.TrackNumber == track.TrackNumber);

            return baseTrackInfo != null && baseTrackInfo.WriteTrack(track, inputBuffer);
        }

        /// <summary>
        /// Event raised before a segment is written to storage.
        /// </summary>
        public event EventHandler<DashSegmentBeforeFlushEventArgs> BeforeSegmentFlush;

        /// <summary>
        /// Event raised after a segment was written to storage.
        /// </summary>
        public event EventHandler<DashSegmentAfterFlushEventArgs> AfterSegmentFlush;

        #endregion

        /// <summary>
        /// Flushes the tracks writer to the storage.
        /// </summary>
        public void Flush()
        {
            // This starts a new empty fragment for every track without writing the current samples
            // to storage.
            foreach (var oneTrack in this.tracks)
            {
                oneTrack.AssignNewSegmentInternal();
            }
        }

        #region Private Functions

        /// <summary>
        /// Called from individual tracks when a segment is about to be written.
        /// </summary>
        /// <param name="s">The sender.</param>
        /// <param name="e">The <see cref="DashSegmentBeforeFlushEventArgs"/> instance containing the event data.</param>
        private void OnBeforeFlush(object s, DashSegmentBeforeFlushEventArgs e)
        {
            // The sender is replaced by this writer; the segment information in the event args
            // identifies the track.
            this.BeforeSegmentFlush?.Invoke(this, e);
        }

        /// <summary>
        /// Called from individual tracks when a segment was saved to storage.
        /// </summary>
        /// <param name="s">The sender.</param>
        /// <param name="e">The <see cref="DashSegmentAfterFlushEventArgs"/> instance containing the event data.</param>
        private void OnAfterFlush(object s, DashSegmentAfterFlushEventArgs e)
        {
            var end = e.SegmentInformation.StartTime + e.SegmentInformation.Duration;
            this.writtenDuration = end > this.writtenDuration ? end : this.writtenDuration;
            this.AfterSegmentFlush?.Invoke(this, e);
        }
        #endregion
    }
}
