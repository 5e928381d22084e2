using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// One track of an MP4 file. When reading it turns the sample tables (or the track fragments)
    /// into frames; when writing it builds the track box and stores the samples in chunks or in
    /// movie fragments.
    /// </summary>
    public class Mp4Track
    {
        public TrackBox Track;
        public TrackInfo TrackInfo;
        public int TrackNumber;
        public TrackStatus TrackStatus = TrackStatus.Ok;
        public ulong CurrentSampleNumber;
        public byte BoxVersion;
        public uint BoxFlags;

        private readonly MP4StreamReader reader;
        private readonly FragmentConfig fragmentConfig;
        private SampleEntry sampleDescription;
        private Box chunkOffsetBox;
        private TimeToSampleBox timeToSampleBox;
        private SampleSizeBox sampleSizeBox;
        private SyncSampleBox syncSampleBox;
        private SampleToChunkBox sampleToChunk;
        private CompositionOffsetBox compositionOffsetBox;
        private TrackExtendsBox trackExtends;
        private MediaHeaderBox mediaHeader;

        private H264Transform h264Codec;
        private AacTransform aacCodec;
        private MP4WriterConfiguration writerConfig;
        private Mp4Chunk chunk;
        private Mp4FragmentWriter fragment;
        private double fragmentTime;

        /// <summary>A new track for writing.</summary>
        public Mp4Track(int trackNumber, byte boxVersion, uint boxFlags)
        {
            TrackNumber = trackNumber;
            BoxVersion = boxVersion;
            BoxFlags = boxFlags;
        }

        /// <summary>A track read from a file.</summary>
        public Mp4Track(TrackBox track, int trackNumber, MP4StreamReader sr, FragmentConfig fragmentConfig)
        {
            TrackNumber = trackNumber;
            Track = track;
            reader = sr;
            this.fragmentConfig = fragmentConfig;
            sampleDescription = track.FindChildFullSubClassed<SampleEntry>();
            chunkOffsetBox = (Box)track.FindChildFull<ChunkOffsetBox>() ?? track.FindChildFull<ChunkLargeOffsetBox>();
            timeToSampleBox = track.FindChildFull<TimeToSampleBox>();
            compositionOffsetBox = track.FindChildFull<CompositionOffsetBox>();
            sampleToChunk = track.FindChildFull<SampleToChunkBox>();
            sampleSizeBox = track.FindChildFull<SampleSizeBox>();
            syncSampleBox = track.FindChildFull<SyncSampleBox>();
            mediaHeader = track.FindChildFull<MediaHeaderBox>();
            FillTrackInfo();
        }

        /// <summary>Builds TrackInfo from the sample entry; false when the track has none.</summary>
        public bool FillTrackInfo()
        {
            if (sampleDescription == null)
                return false;
            var tkhd = Track.FindChildFull<TrackHeaderBox>();
            var duration = mediaHeader != null && mediaHeader.Duration > TimeSpan.Zero ? mediaHeader.Duration : tkhd.Duration;
            switch (sampleDescription.BoxType)
            {
                case BoxType.mp4v:
                case BoxType.avc1:
                case BoxType.hvc1:
                case BoxType.hev1:
                case BoxType.av01:
                case BoxType.s263:
                case BoxType.d263:
                    {
                        TrackInfo = new TrackInfo(MediaContentType.Video) { TrackNumber = TrackNumber };
                        var entry = (VisualSampleEntry)sampleDescription;
                        var video = (VideoTrackDescriptor)TrackInfo.Media;
                        video.Width = entry.Width;
                        video.Height = entry.Height;
                        video.Duration = duration;
                        if (sampleSizeBox != null && duration.TotalSeconds > 0)
                            video.Framerate = sampleSizeBox.SampleCount / duration.TotalSeconds;
                        switch (sampleDescription.BoxType)
                        {
                            case BoxType.mp4v:
                                TrackInfo.Codec = Codec.Mpeg4V;
                                var info = entry.FindChild<ESDBox>()?.ES.FindChildAll<DecoderSpecificInfo>();
                                if (info?.Buffer != null)
                                    video.DecoderSpecificData = new DecoderSpecificData(new OffsetBuffer<byte>(info.Buffer));
                                break;
                            case BoxType.avc1:
                                TrackInfo.Codec = Codec.H264;
                                var avcC = entry.FindChild<AVCConfigurationBox>();
                                if (avcC != null)
                                    video.DecoderSpecificData = new H264DecoderSpecificData(avcC.AVCConfig.ToOffsetBuffer(), H264DecoderSpecificDataInputType.FromAvcConfigurationRecord);
                                break;
                            case BoxType.hvc1:
                            case BoxType.hev1:
                                TrackInfo.Codec = Codec.H265;
                                var hvcC = entry.FindChild<HevcConfigurationBox>();
                                if (hvcC?.RawData != null)
                                    video.DecoderSpecificData = new DecoderSpecificData(new OffsetBuffer<byte>(hvcC.RawData));
                                break;
                            case BoxType.av01:
                                TrackInfo.Codec = Codec.Unknown;
                                break;
                            default:
                                TrackInfo.Codec = Codec.H263;
                                break;
                        }
                        break;
                    }
                case BoxType.mp4a:
                case BoxType.mp3:
                case BoxType.samr:
                case BoxType.sawb:
                case BoxType.sawp:
                case BoxType.sowt:
                case BoxType.lpcm:
                case BoxType.ulaw:
                case BoxType.alaw:
                    {
                        TrackInfo = new TrackInfo(MediaContentType.Audio) { TrackNumber = TrackNumber };
                        var entry = (AudioSampleEntry)sampleDescription;
                        var audio = (AudioTrackDescriptor)TrackInfo.Media;
                        audio.Channels = entry.ChannelCount;
                        audio.SampleFrequency = (int)entry.SampleRate;
                        audio.BitsPerSample = entry.SampleSize;
                        audio.Duration = duration;
                        switch (sampleDescription.BoxType)
                        {
                            case BoxType.mp4a:
                                TrackInfo.Codec = Codec.Aac;
                                // A QuickTime v1 sound description keeps its esds inside the wave box.
                                var es = entry.FindChildFull<ESDBox>()?.ES;
                                var info = es?.FindChildAll<DecoderSpecificInfo>();
                                if (info?.Buffer != null && info.Buffer.Length >= 2)
                                {
                                    audio.DecoderSpecificData = new DecoderSpecificData(new OffsetBuffer<byte>(info.Buffer));
                                    // AudioSpecificConfig: 5 bits object type, 4 bits frequency index, 4 bits channels.
                                    var config = info.Buffer[0] << 8 | info.Buffer[1];
                                    audio.Channels = (config >> 3) & 0x0F;
                                }
                                var decoderConfig = es?.FindChildAll<DecoderConfigDescriptor>();
                                if (decoderConfig != null && decoderConfig.ObjectTypeIndication == ObjectTypeId.Audio_11172_3)
                                    TrackInfo.Codec = Codec.Mp3;
                                break;
                            case BoxType.mp3:
                                TrackInfo.Codec = Codec.Mp3;
                                break;
                            case BoxType.sowt:
                                TrackInfo.Codec = Codec.PcmLeTwo;
                                break;
                            case BoxType.lpcm:
                                TrackInfo.Codec = Codec.Pcm;
                                break;
                            default:
                                TrackInfo.Codec = Codec.Unknown;
                                break;
                        }
                        break;
                    }
                case BoxType.rtp:
                    {
                        TrackInfo = new TrackInfo(MediaContentType.Hint) { TrackNumber = TrackNumber };
                        var hint = (HintTrackDescriptor)TrackInfo.Media;
                        hint.Duration = duration;
                        hint.Timescale = (int)(sampleDescription.FindChild<TimeScaleEntry>()?.TimeScale ?? mediaHeader.TimeScale);
                        hint.Sdp = Track.FindChildFull<RtpTrackSdpHintInformation>()?.Sdp;
                        var reference = Track.FindChildFull<TrackReferenceTypeBox>();
                        if (reference != null && reference.TrackIDs.Count > 0)
                            hint.ReferenceTrackNumber = (int)reference.TrackIDs[0];
                        break;
                    }
                default:
                    TrackInfo = new TrackInfo(MediaContentType.Unknown) { TrackNumber = TrackNumber };
                    break;
            }
            return true;
        }

        /// <summary>The next sample of a plain (not fragmented) track; null and StreamEnd after the last.</summary>
        public MediaBuffer<byte> GetNextSample()
        {
            if (timeToSampleBox == null || !timeToSampleBox.IsValidSampleNumber(CurrentSampleNumber))
            {
                TrackStatus = TrackStatus.StreamEnd;
                return null;
            }
            return GetSample(CurrentSampleNumber++);
        }

        /// <summary>The sample with the given zero-based number, read from its chunk.</summary>
        public MediaBuffer<byte> GetSample(ulong sampleNumber)
        {
            var sttsPoint = timeToSampleBox.GetSample(sampleNumber);
            long compositionOffset = 0;
            if (compositionOffsetBox != null)
                compositionOffset = compositionOffsetBox.GetCompositionOffset(sampleNumber + 1);

            var chunkPoint = sampleToChunk.GetChunk(sampleNumber);
            ulong chunkOffset = 0;
            if (chunkOffsetBox is ChunkOffsetBox stco)
                chunkOffset = stco.GetOffset((uint)chunkPoint.Chunk);
            else if (chunkOffsetBox is ChunkLargeOffsetBox co64)
                chunkOffset = co64.GetOffset(chunkPoint.Chunk);

            var offsetInChunk = sampleSizeBox.GetOffsetInChunk(sampleNumber, chunkPoint.SampleOffset);
            var frameSize = sampleSizeBox.GetSampleSize(sampleNumber);
            double timeScale = mediaHeader.TimeScale;
            var time = ((long)sttsPoint.Dts + compositionOffset) / timeScale;
            var endTime = ((long)sttsPoint.Dts + compositionOffset + sttsPoint.Duration) / timeScale;

            var buffer = reader.GetSample((long)chunkOffset + offsetInChunk, frameSize);
            var frame = new MediaBuffer<byte>(buffer, TimeSpan.FromTicks((long)(time * 10000000)), TimeSpan.FromTicks((long)(endTime * 10000000)));
            frame.IsKeyFrame = syncSampleBox == null || syncSampleBox.Contains((uint)sampleNumber + 1);
            return frame;
        }

        /// <summary>
        /// The next sample of this track in the given fragment, or null when the fragment holds no
        /// more for it. Offsets in the run count from the start of the movie fragment box.
        /// </summary>
        public MediaBuffer<byte> GetNextFragmentedSample(FragmentPair pair)
        {
            TrackFragmentRunBox trun = null;
            foreach (var traf in pair.Moof.FindChildren<TrackFragmentBox>())
            {
                var tfhd = traf.FindChild<TrackFragmentHeaderBox>();
                if (tfhd == null || tfhd.TrackID != (uint)TrackNumber)
                    continue;
                trun = traf.FindChild<TrackFragmentRunBox>();
                break;
            }
            if (trun == null || trun.CurrentSample >= trun.SampleCount)
                return null;

            var sample = trun.GetNextSampleOffset();
            var sampleDuration = sample.SampleEntry.SampleDuration;
            if (!trun.HasFlag(TrackRunFlag.SampleDurationPresent))
            {
                if (trackExtends == null)
                {
                    var mvex = Track.FindParent<MovieBox>()?.FindChild<MovieExtendsBox>();
                    trackExtends = mvex?.FindChildren<TrackExtendsBox>().FirstOrDefault(t => t.TrackID == (uint)TrackNumber);
                }
                var tfhdDefault = trun.FindParent<TrackFragmentBox>()?.FindChild<TrackFragmentHeaderBox>();
                sampleDuration = tfhdDefault != null && tfhdDefault.DefaultSampleDuration != 0
                    ? tfhdDefault.DefaultSampleDuration
                    : trackExtends?.DefaultSampleDuration ?? 0;
            }
            var sampleSize = (long)sample.SampleEntry.SampleSize;
            if (!trun.HasFlag(TrackRunFlag.SampleSizePresent))
            {
                var tfhdDefault = trun.FindParent<TrackFragmentBox>()?.FindChild<TrackFragmentHeaderBox>();
                sampleSize = tfhdDefault?.DefaultSampleSize ?? 0;
            }

            var frameDuration = (double)sampleDuration / mediaHeader.TimeScale;
            var sampleOffset = (long)sample.SampleOffset - (long)pair.Moof.Size - 8;
            var dataLength = pair.Mdat.Data.LongLength;
            if (sampleOffset < 0 || sampleOffset > dataLength || sampleSize > dataLength - sampleOffset)
                return null;

            var buffer = new byte[sampleSize];
            Array.Copy(pair.Mdat.Data, sampleOffset, buffer, 0L, sampleSize);
            var frame = new MediaBuffer<byte>(buffer, TimeSpan.FromSeconds(fragmentTime), TimeSpan.FromSeconds(fragmentTime + frameDuration));
            frame.IsKeyFrame = sample.SampleEntry.SampleFlags == null || !sample.SampleEntry.SampleFlags.SampleIsDifferenceSample;
            fragmentTime += frameDuration;
            return frame;
        }

        /// <summary>
        /// Moves to the sync sample at or before the time (in seconds) and returns the time
        /// reached.
        /// </summary>
        public double SeekToTimePosition(double position)
        {
            if (timeToSampleBox == null)
                return position;
            var dtsPosition = (ulong)(position * mediaHeader.TimeScale);
            CurrentSampleNumber = timeToSampleBox.GetSampleNumberByTime(dtsPosition);
            if (syncSampleBox != null)
            {
                var sample = syncSampleBox.FindNearestSample((uint)CurrentSampleNumber + 1);
                if (sample != -1)
                    CurrentSampleNumber = (ulong)(sample - 1);
            }
            TrackStatus = TrackStatus.Ok;
            if (!timeToSampleBox.IsValidSampleNumber(CurrentSampleNumber))
                return position;
            return (double)timeToSampleBox.GetSample(CurrentSampleNumber).Dts / mediaHeader.TimeScale;
        }

        public TimeSpan GetTrackDuration()
        {
            return Track.FindChild<TrackHeaderBox>().Duration;
        }

        private TrackBox CreateBaseTrack()
        {
            var track = new TrackBox();
            var isVideo = TrackInfo.MediaContentType == MediaContentType.Video;
            var isAudio = TrackInfo.MediaContentType == MediaContentType.Audio;

            var tkhd = new TrackHeaderBox(BoxVersion, BoxFlags) { TrackID = TrackNumber, Duration = TimeSpan.Zero, Volume = 0 };
            if (isVideo)
            {
                var video = (VideoTrackDescriptor)TrackInfo.Media;
                tkhd.Width = video.Width;
                tkhd.Height = video.Height;
            }
            track.AddChild(tkhd);

            var mdia = new MediaBox();
            track.AddChild(mdia);

            mediaHeader = new MediaHeaderBox(BoxVersion);
            if (isVideo)
            {
                var framerate = ((VideoTrackDescriptor)TrackInfo.Media).Framerate;
                if (framerate != 0)
                {
                    // The frame rate times 1000, as the DASH media segments and MPD use.
                    mediaHeader.TimeScale = (uint)(framerate * 1000);
                }
                else
                {
                    mediaHeader.TimeScale = 90000;
                }
            }
            else if (isAudio)
            {
                mediaHeader.TimeScale = (uint)TrackInfo.Media.SampleFrequency;
            }
            mdia.AddChild(mediaHeader);

            var hdlr = new HandlerReferenceBox(BoxVersion);
            if (isVideo)
                hdlr.HandlerType = HandlerType.Video;
            else if (isAudio)
                hdlr.HandlerType = HandlerType.Sound;
            mdia.AddChild(hdlr);

            var minf = new MediaInformationBox();
            mdia.AddChild(minf);
            if (isVideo)
                minf.AddChild(new VideoMediaHeaderBox(BoxVersion, 0x000001));
            else if (isAudio)
                minf.AddChild(new SoundMediaHeaderBox(BoxVersion));

            var dinf = new DataInformationBox();
            minf.AddChild(dinf);
            var dref = new DataReferenceBox(BoxVersion);
            dref.AddUrl(true, null);
            dinf.AddChild(dref);

            var stbl = new SampleTableBox();
            minf.AddChild(stbl);
            stbl.AddChild(new SampleDescriptionBox());
            timeToSampleBox = new TimeToSampleBox(BoxVersion);
            stbl.AddChild(timeToSampleBox);
            if (isVideo && !writerConfig.UseFragments)
            {
                syncSampleBox = new SyncSampleBox(BoxVersion);
                stbl.AddChild(syncSampleBox);
            }
            stbl.AddChild(new SampleToChunkBox(BoxVersion));
            stbl.AddChild(new SampleSizeBox(BoxVersion));
            stbl.AddChild(new ChunkOffsetBox(BoxVersion));
            return track;
        }

        private ESDBox CreateEsds(ObjectTypeId objectType, StreamType streamType, int bitrate, uint bufferSize)
        {
            var esds = new ESDBox(BoxVersion) { ES = new EsDescriptor { ES_ID = (ushort)TrackNumber } };
            var decoderConfig = new DecoderConfigDescriptor
            {
                ObjectTypeIndication = objectType,
                StreamType = streamType,
                MaxBitrate = (uint)bitrate,
                AvgBitrate = (uint)bitrate,
                BufferSizeDB = bufferSize
            };
            esds.ES.AddChild(decoderConfig);
            esds.ES.AddChild(new SLConfigDescriptor { Predefined = 2 });
            decoderConfig.AddChild(new DecoderSpecificInfo());
            return esds;
        }

        private TrackBox CreateMp4aTrack()
        {
            var track = CreateBaseTrack();
            var audio = (AudioTrackDescriptor)TrackInfo.Media;
            var mp4a = new MP4AudioSampleEntry
            {
                ChannelCount = (ushort)audio.Channels,
                SampleRate = (uint)audio.SampleFrequency,
                SampleSize = (ushort)audio.BitsPerSample,
                DataReferenceIndex = 1
            };
            sampleDescription = mp4a;
            track.FindChildFull<SampleDescriptionBox>().AddChild(mp4a);
            aacCodec = new AacTransform();
            var esds = CreateEsds(ObjectTypeId.Audio_14996_3, StreamType.AudioStream, audio.Bitrate, 6144);
            mp4a.AddChild(esds);
            if (audio.DecoderSpecificData != null)
                esds.ES.FindChildAll<DecoderSpecificInfo>().Buffer = audio.DecoderSpecificData.ToBinaryRepresentation(DecoderSpecificDataOutputType.Storage).ExtractArray();
            return track;
        }

        private TrackBox CreateAvc1Track()
        {
            var track = CreateBaseTrack();
            var video = (VideoTrackDescriptor)TrackInfo.Media;
            var avc1 = new AVC1VisualSampleEntry(BoxType.avc1) { Width = (ushort)video.Width, Height = (ushort)video.Height };
            sampleDescription = avc1;
            track.FindChildFull<SampleDescriptionBox>().AddChild(avc1);
            var avcC = new AVCConfigurationBox();
            avc1.AddChild(avcC);
            h264Codec = new H264Transform();
            if (video.DecoderSpecificData != null)
                avcC.AVCConfig.Parse(video.DecoderSpecificData.ToBinaryRepresentation(DecoderSpecificDataOutputType.Storage).ExtractArray());
            return track;
        }

        private TrackBox CreateMp4vTrack()
        {
            var track = CreateBaseTrack();
            var video = (VideoTrackDescriptor)TrackInfo.Media;
            var mp4v = new MP4VisualSampleEntry { Width = (ushort)video.Width, Height = (ushort)video.Height, DataReferenceIndex = 1 };
            sampleDescription = mp4v;
            track.FindChildFull<SampleDescriptionBox>().AddChild(mp4v);
            mp4v.AddChild(CreateEsds(ObjectTypeId.Visual_14996_2, StreamType.VisualStream, video.Bitrate, 0));
            return track;
        }

        private TrackBox CreateH263Track()
        {
            var track = CreateBaseTrack();
            var video = (VideoTrackDescriptor)TrackInfo.Media;
            var h263 = new H263VisualSampleEntry { Width = (ushort)video.Width, Height = (ushort)video.Height, DataReferenceIndex = 1 };
            sampleDescription = h263;
            track.FindChildFull<SampleDescriptionBox>().AddChild(h263);
            h263.AddChild(new H263DecoderSpecificInfoBox());
            return track;
        }

        /// <summary>
        /// Builds the track box for AAC, H.264, MPEG-4 visual or H.263; null for other codecs.
        /// </summary>
        public TrackBox CreateTrack(TrackInfo trackInfo, MP4WriterConfiguration configuration)
        {
            writerConfig = configuration;
            TrackInfo = trackInfo;
            TrackBox track = null;
            if (trackInfo.MediaContentType == MediaContentType.Audio && trackInfo.Codec == Codec.Aac)
                track = CreateMp4aTrack();
            else if (trackInfo.MediaContentType == MediaContentType.Video)
            {
                switch (trackInfo.Codec)
                {
                    case Codec.H264:
                        track = CreateAvc1Track();
                        break;
                    case Codec.H263:
                        track = CreateH263Track();
                        break;
                    case Codec.Mpeg4V:
                        track = CreateMp4vTrack();
                        break;
                }
            }
            Track = track;
            if (track != null)
                chunk = new Mp4Chunk(track, 1, writerConfig.SamplesPerChunk);
            return track;
        }

        /// <summary>
        /// Stores one frame: in chunks of the mdat, or, with fragments, in the current movie
        /// fragment, which is written once it holds SamplesPerChunk samples.
        /// </summary>
        public bool WriteSample(MP4StreamWriter writer, MediaBuffer<byte> buffer)
        {
            var samples = ReadConfigurationInfo(buffer);
            if (samples == null || samples.Count == 0)
                return false;
            foreach (var item in samples)
            {
                CurrentSampleNumber++;
                if (syncSampleBox != null && (buffer.IsKeyFrame || item.IsKeyFrame))
                    syncSampleBox.SampleNumbers.Add((uint)CurrentSampleNumber);
            }
            foreach (var item in samples)
            {
                if (writerConfig.UseFragments)
                {
                    if (fragment == null)
                        fragment = new Mp4FragmentWriter(TrackInfo, mediaHeader, writerConfig);
                    fragment.AddSample(item);
                    if (fragment.Samples.Count >= Math.Max(1, writerConfig.SamplesPerChunk))
                        FinalizeCurrentFragment(writer);
                }
                else
                {
                    chunk.WriteSample(writer, item);
                }
            }
            return true;
        }

        /// <summary>
        /// Turns an input frame into MP4 samples: Annex B H.264 into length-prefixed units (SPS and
        /// PPS go to avcC), ADTS AAC into raw frames (the first sets the AudioSpecificConfig),
        /// and the first MPEG-4 visual frame gives its header to the decoder specific info.
        /// </summary>
        public List<MediaBuffer<byte>> ReadConfigurationInfo(MediaBuffer<byte> buffer)
        {
            var list = new List<MediaBuffer<byte>>();
            if (TrackInfo.MediaContentType == MediaContentType.Video)
            {
                if (TrackInfo.Codec == Codec.H264)
                {
                    var package = h264Codec.TransformNal(buffer);
                    var avcC = sampleDescription.FindChild<AVCConfigurationBox>();
                    if (package.Sps != null && !avcC.AVCConfig.SequenceParameterSets.Any(s => s.SequenceEqual(package.Sps)))
                        avcC.AVCConfig.AddSps(package.Sps);
                    if (package.Pps != null && !avcC.AVCConfig.PictureParameterSets.Any(p => p.SequenceEqual(package.Pps)))
                        avcC.AVCConfig.AddPps(package.Pps);
                    return package.FrameData;
                }
                if (TrackInfo.Codec == Codec.Mpeg4V && CurrentSampleNumber == 0)
                {
                    // The configuration ends where the first VOP (00 00 01 B6) or GOV (B3) starts.
                    var b = buffer.Buffer;
                    for (var c = 0; c < b.Count - 3; c++)
                    {
                        if (b[c] == 0 && b[c + 1] == 0 && b[c + 2] == 1 && (b[c + 3] == 0xB6 || b[c + 3] == 0xB3))
                        {
                            var info = sampleDescription.FindChild<ESDBox>().ES.FindChildAll<DecoderSpecificInfo>();
                            info.Buffer = new byte[c];
                            Array.Copy(b.Array, b.Offset, info.Buffer, 0, c);
                            break;
                        }
                    }
                }
                list.Add(buffer);
                return list;
            }
            if (TrackInfo.MediaContentType == MediaContentType.Audio && TrackInfo.Codec == Codec.Aac)
            {
                var package = aacCodec.TransformAdts(buffer, CurrentSampleNumber == 0);
                if (package.FrameData != null)
                    list.Add(package.FrameData);
                if (package.DecSpec != null)
                {
                    sampleDescription.FindChild<ESDBox>().ES.FindChildAll<DecoderSpecificInfo>().Buffer = package.DecSpec;
                    var entry = (AudioSampleEntry)sampleDescription;
                    entry.ChannelCount = (ushort)package.ChannelConfig;
                    entry.SampleRate = (uint)package.SampleFrequency;
                    entry.SampleSize = 16;
                }
            }
            return list;
        }

        /// <summary>Writes the samples still held in the last chunk.</summary>
        public void CommitRemainingSamples(MP4StreamWriter writer)
        {
            if (syncSampleBox != null && syncSampleBox.SampleNumbers.Count == 0)
                syncSampleBox.Parent.Children.Remove(syncSampleBox);
            chunk?.Finalize(writer);
        }

        /// <summary>Writes the open movie fragment, if it holds samples.</summary>
        public void FinalizeCurrentFragment(MP4StreamWriter writer)
        {
            if (fragment == null)
                return;
            fragment.CommitSamplesToTrun(writer);
            foreach (var sample in fragment.Samples)
                Track.FindChild<TrackHeaderBox>().Duration += sample.Duration;
            fragment = null;
        }
    }
}
