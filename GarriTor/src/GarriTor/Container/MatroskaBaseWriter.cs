/*
 * Writes a Matroska-style file through an EbmlWriter. SetConfiguration has to run before Init,
 * because Init and the track builders read the configuration. Init writes the EBML header to the
 * stream at once and creates the first MatroskaSegment over the shared track list. A live stream's
 * segment is committed straight away, and a non-live one waits for Commit. WriteTrack sends every
 * buffer to the current segment. Once that segment's duration reaches the configured threshold
 * under the new-segment policy, WriteTrack replaces it with a new segment that is linked to the
 * old one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using GarriTor;

namespace GarriTor.Container
{
    internal class MatroskaBaseWriter
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<ElementBase> ebml;

        /// <summary>
        /// Shared with every segment through its Init call. It holds one entry per audio or video
        /// track that AddTrack accepted.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly List<TrackAggregate> tracks;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MatroskaWriterConfiguration configuration;

        /// <summary>
        /// The segment that receives writes. WriteTrack replaces it when it switches segments.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MatroskaSegment currentSegment;

        /// <summary>
        /// Starts at 1 in the constructor and goes up by one per AddTrack call, so the first track
        /// added gets number 1.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int trackNumberIncrementor;

        /// <summary>
        /// Set by Init and used by WriteTrack. Commit writes to the writer it is given as a
        /// parameter instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private EbmlWriter writer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Init(EbmlWriter writer)
        {
            this.writer = writer;
            // The header is written before any segment exists, so it comes first in the output.
            ElementBase head = this.CreateEbmlHeader();
            this.ebml.Add(head);
            head.WriteElement(writer);
            // The first segment gets null in the slot where WriteTrack later passes the segment
            // being replaced.
            this.currentSegment = new MatroskaSegment(this.configuration, 0L, (MatroskaSegment)null);
            this.currentSegment.Init(this.tracks);
            // A non-live segment is not written here; Commit writes it.
            if (!this.configuration.LiveStream)
                return;
            this.currentSegment.Commit(writer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetConfiguration(MatroskaWriterConfiguration configuration)
        {
            this.configuration = configuration;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TrackInfo AddTrack(TrackInfo track)
        {
            // The track number is set on the copy that ShallowCopy returns. That copy is the one
            // stored and returned, so callers should use the returned object.
            TrackInfo track1 = track.ShallowCopy();
            track1.TrackNumber = this.trackNumberIncrementor++;
            // Content types other than audio and video still use up a track number but add no
            // entry to tracks. For example, adding audio, then another type, then video gives the
            // numbers 1, 2 and 3, with only 1 and 3 stored.
            switch (track1.MediaContentType)
            {
                case MediaContentType.Audio:
                    ElementBase audioTrack1 = this.CreateAudioTrack(track1);
                    this.tracks.Add(new TrackAggregate()
                    {
                        TrackInfo = track1,
                        TrackEbml = audioTrack1
                    });
                    break;
                case MediaContentType.Video:
                    ElementBase videoTrack = this.CreateVideoTrack(track1);
                    this.tracks.Add(new TrackAggregate()
                    {
                        TrackInfo = track1,
                        TrackEbml = videoTrack
                    });
                    break;
            }
            return track1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ElementBase CreateEbmlHeader()
        {
            // Creates the Ebml master and its seven child elements. EbmlMaxIdLength and
            // EbmlMaxSizeLength keep the values Instantiate gives them.
            ElementBase instance = ElementIdMap.Find(ElementType.Ebml).Instantiate();
            List<ElementBase> ebmlHeader = ElementIdMap.Instantiate(new ElementType[7]
      {
         ElementType.EbmlVersion,
         ElementType.EbmlReadVersion,
         ElementType.EbmlMaxIdLength,
         ElementType.EbmlMaxSizeLength,
         ElementType.DocType,
         ElementType.DocTypeVersion,
         ElementType.DocTypeReadVersion
      });
            // DocType is the name of the configuration's DocumentType enum member, in lower case.
            ElementIdMap.Find<GarriTor.Container.Elements.ElementString>(ebmlHeader, ElementType.DocType).Value = this.configuration.DocumentType.ToString().ToLower();
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(ebmlHeader, ElementType.EbmlVersion).Value = (long)this.configuration.EbmlVersion;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(ebmlHeader, ElementType.EbmlReadVersion).Value = (long)this.configuration.EbmlReadVersion;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(ebmlHeader, ElementType.DocTypeVersion).Value = (long)this.configuration.DocumentTypeVersion;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(ebmlHeader, ElementType.DocTypeReadVersion).Value = (long)this.configuration.DocumentTypeReadVersion;
            instance.Children.AddRange((IEnumerable<ElementBase>)ebmlHeader);
            return instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ElementBase CreateVideoTrack(TrackInfo track)
        {
            // Requires track.Media to be a VideoTrackDescriptor; otherwise the casts below yield
            // null and the property reads throw.
            List<ElementBase> instantiate1 = ElementIdMap.Instantiate(new ElementType[9]
      {
         ElementType.TrackNumber,
         ElementType.TrackUid,
         ElementType.TrackType,
         ElementType.FlagLacing,
         ElementType.CodecId,
         ElementType.CodecPrivate,
         ElementType.FlagDefault,
         ElementType.MinCache,
         ElementType.Video
      });
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate1, ElementType.TrackNumber).Value = (long)track.TrackNumber;
            // The UID is the low 32 bits of the current UTC tick count.
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate1, ElementType.TrackUid).Value = (uint)DateTime.UtcNow.Ticks;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementTrackType>(instantiate1, ElementType.TrackType).Type = GarriTor.Container.Elements.MatroskaTrackType.Video;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate1, ElementType.FlagLacing).Value = 1L;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementCodecId>(instantiate1, ElementType.CodecId).CodecId = MatroskaCodecIdMap.Find(track.Codec);
            // With no decoder-specific data, the CodecPrivate element is removed from the list
            // instead of being left empty.
            if ((track.Media as VideoTrackDescriptor).DecoderSpecificData == null)
                instantiate1.RemoveAll((Predicate<ElementBase>)(x => x.Id.ElementId == ElementType.CodecPrivate));
            else
                ElementIdMap.Find<GarriTor.Container.Elements.ElementBinary>(instantiate1, ElementType.CodecPrivate).Data = (track.Media as VideoTrackDescriptor).DecoderSpecificData.ToBinaryRepresentation(DecoderSpecificDataOutputType.Storage).ExtractArray();
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate1, ElementType.FlagDefault).Value = 1L;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate1, ElementType.MinCache).Value = 1L;
            GarriTor.Container.Elements.ElementMasterElement instance1 = ElementIdMap.Find<GarriTor.Container.Elements.ElementMasterElement>(instantiate1, ElementType.Video);
            List<ElementBase> instantiate2 = ElementIdMap.Instantiate(new ElementType[4]
      {
         ElementType.PixelWidth,
         ElementType.PixelHeight,
         ElementType.DisplayWidth,
         ElementType.DisplayHeight
      });
            VideoTrackDescriptor trackDescriptor = track.Media as VideoTrackDescriptor;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate2, ElementType.PixelWidth).Value = (long)trackDescriptor.Width;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate2, ElementType.PixelHeight).Value = (long)trackDescriptor.Height;
            // The display size is copied from the pixel size.
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate2, ElementType.DisplayWidth).Value = (long)trackDescriptor.Width;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate2, ElementType.DisplayHeight).Value = (long)trackDescriptor.Height;
            instance1.Children.AddRange((IEnumerable<ElementBase>)instantiate2);
            // The Video master already holds its four children when the full list is placed under
            // the new TrackEntry.
            ElementBase instance2 = ElementIdMap.Find(ElementType.TrackEntry).Instantiate();
            instance2.Children.AddRange((IEnumerable<ElementBase>)instantiate1);
            return instance2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ElementBase CreateAudioTrack(TrackInfo track)
        {
            // Requires track.Media to be an AudioTrackDescriptor. Unlike the video entry, this one
            // has Language and no MinCache.
            List<ElementBase> instantiate1 = ElementIdMap.Instantiate(new ElementType[9]
      {
         ElementType.TrackNumber,
         ElementType.TrackUid,
         ElementType.TrackType,
         ElementType.FlagLacing,
         ElementType.CodecId,
         ElementType.CodecPrivate,
         ElementType.Language,
         ElementType.FlagDefault,
         ElementType.Audio
      });
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate1, ElementType.TrackNumber).Value = (long)track.TrackNumber;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate1, ElementType.TrackUid).Value = (uint)DateTime.UtcNow.Ticks;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementTrackType>(instantiate1, ElementType.TrackType).Type = GarriTor.Container.Elements.MatroskaTrackType.Audio;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate1, ElementType.FlagLacing).Value = 1L;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementCodecId>(instantiate1, ElementType.CodecId).CodecId = MatroskaCodecIdMap.Find(track.Codec);
            if ((track.Media as AudioTrackDescriptor).DecoderSpecificData == null)
                instantiate1.RemoveAll((Predicate<ElementBase>)(x => x.Id.ElementId == ElementType.CodecPrivate));
            else
                ElementIdMap.Find<GarriTor.Container.Elements.ElementBinary>(instantiate1, ElementType.CodecPrivate).Data = (track.Media as AudioTrackDescriptor).DecoderSpecificData.ToBinaryRepresentation(DecoderSpecificDataOutputType.Storage).ExtractArray();
            // The language is always set to "und".
            ElementIdMap.Find<GarriTor.Container.Elements.ElementString>(instantiate1, ElementType.Language).Value = "und";
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate1, ElementType.FlagDefault).Value = 1L;
            GarriTor.Container.Elements.ElementMasterElement instance1 = ElementIdMap.Find<GarriTor.Container.Elements.ElementMasterElement>(instantiate1, ElementType.Audio);
            List<ElementBase> instantiate2 = ElementIdMap.Instantiate(new ElementType[2]
      {
         ElementType.SamplingFrequency,
         ElementType.Channels
      });
            ElementIdMap.Find<GarriTor.Container.Elements.ElementFloat>(instantiate2, ElementType.SamplingFrequency).Value = (track.Media as AudioTrackDescriptor).SampleFrequency;
            ElementIdMap.Find<GarriTor.Container.Elements.ElementUInt>(instantiate2, ElementType.Channels).Value = (long)(track.Media as AudioTrackDescriptor).Channels;
            instance1.Children.AddRange((IEnumerable<ElementBase>)instantiate2);
            ElementBase instance2 = ElementIdMap.Find(ElementType.TrackEntry).Instantiate();
            instance2.Children.AddRange((IEnumerable<ElementBase>)instantiate1);
            return instance2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool WriteTrack(TrackInfo track, MediaBuffer<byte> buffer)
        {
            // Every audio buffer is marked as a key frame before the segment sees it.
            if (track.MediaContentType == MediaContentType.Audio)
                buffer.IsKeyFrame = true;
            // The switch happens only when the policy is CreateNewSegmentAfterDurationThreshold
            // and the current duration has reached DurationThreshold.
            if (this.currentSegment.SegmentDuration >= this.configuration.DurationThreshold && this.configuration.SegmentSwitchThreshold == SegmentSwitchThreshold.CreateNewSegmentAfterDurationThreshold)
            {
                // The new segment is set up before the old one is committed to the stream, and it
                // becomes current only after that commit. The buffer that triggered the switch
                // therefore goes into the new segment.
                MatroskaSegment segment = new MatroskaSegment(this.configuration, 0L, this.currentSegment);
                segment.Init(this.tracks);
                this.currentSegment.Commit(this.writer);
                this.currentSegment = segment;
            }
            return this.currentSegment.Write(track, buffer, this.writer);
        }

        /// <summary>
        /// Live streams were already committed in Init, so only their open cluster is written here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool Commit(EbmlWriter writer)
        {
            if (this.configuration.LiveStream)
                return this.currentSegment.WriteOpenCluster(writer);
            // This is the only place a non-live segment is written in full.
            return this.currentSegment.Commit(writer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MatroskaBaseWriter()
        {
            this.ebml = new List<ElementBase>();
            this.tracks = new List<TrackAggregate>();
            this.trackNumberIncrementor = 1;
        }
    }
}
