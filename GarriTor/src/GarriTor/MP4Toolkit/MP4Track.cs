/*
 * Exposes a single MP4 track both for reading samples out of a parsed file and for building a new
 * track while samples are written. On the read side, the constructor that takes a TrackBox finds
 * the sample tables and fills TrackInfo. GetNextSample then walks samples through the
 * time-to-sample, chunk, offset and size tables, SeekToTimePosition moves that walk, and
 * ReadFragmentSample reads fragmented input from moof/mdat pairs. On the write side, CreateTrack
 * builds the box tree for one codec and an MP4Chunk. Each WriteSample call runs input through
 * ReadConfigurationInfo, which harvests codec setup data into the sample entry, and then writes
 * the frames. CommitRemainingSamples and then WriteFinal finish the track, and CurrentSampleNumber
 * is the cursor both sides share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriTor.MP4Toolkit;
using Support;

namespace GarriTor.MP4Toolkit
{
    public class MP4Track
    {
        /// <summary>
        /// Box tree of this track: the parsed one when reading, or the one built by CreateTrack
        /// when writing; the mdhd and tkhd lookups in later methods all go through it.
        /// </summary>
        TrackBox Track;
        /// <summary>
        /// Set only by the reading constructor; GetNextSample pulls each sample's bytes through it.
        /// </summary>
        MP4StreamReader Reader;
        /// <summary>
        /// On the read side this is the sample entry found under the track; on the write side each
        /// Create*Track method replaces it with the entry it builds, and ReadConfigurationInfo
        /// later writes codec setup data into that entry's children.
        /// </summary>
        SampleEntry SampleDescription;

        /// <summary>
        /// Declared as FullBox because it holds either a 32-bit offset box or a
        /// ChunkLargeOffsetBox; GetNextSample chooses the cast from its Type.
        /// </summary>
        FullBox ChunkOffsetBox;
        TimeToSampleBox TimeToSampleBox;
        SampleSizeBox SampleSizeBox;
        SyncSampleBox SyncSampleBox;

        SampleToChunkBox SampleToChunk;
        /// <summary>
        /// Optional; when null, GetNextSample uses a composition offset of zero, so presentation
        /// time equals decode time.
        /// </summary>
        CompositionOffsetBox CompositiontOffsetBox;
        /// <summary>
        /// Looked up lazily by ReadFragmentSample the first time a fragment sample has no explicit
        /// duration, then reused.
        /// </summary>
        TrackExtendsBox TrackExtends;

        /// <summary>
        /// Created only by CreateAvc1Track (H264Codec) and CreateMp4aTrack (AacCodec);
        /// ReadConfigurationInfo uses them to turn incoming buffers into stored frames.
        /// </summary>
        H264Transform H264Codec;
        AACTransform AacCodec;

        public TrackInfo trackInfo;
        /// <summary>
        /// Reading: zero-based index of the next sample GetNextSample returns, so one is added
        /// wherever a table uses 1-based numbers. Writing: count of frames accepted so far, so
        /// right after each increment it equals the 1-based number of that frame.
        /// </summary>
        public ulong CurrentSampleNumber;
        public int TrackNumber;
        /// <summary>
        /// Changed only by GetNextSample, which sets TRACK_STREAM_END once the sample index runs
        /// past the time-to-sample table.
        /// </summary>
        public TrackStatus TrackStatus = TrackStatus.TRACK_OK;
        /// <summary>
        /// Version and flags passed to the full boxes created while building a track for writing.
        /// </summary>
        public byte BoxVersion;
        public uint BoxFlags;

        /// <summary>
        /// Assigned in CreateTrack; CreateBaseTrack reads UseFragments from it and CreateTrack
        /// reads SamplesPerChunk, so CreateTrack must set it before building.
        /// </summary>
        MP4WriterConfiguration WriterConfig;

        /// <summary>
        /// Write-side constructor: Track and trackInfo stay null until CreateTrack runs.
        /// </summary>
        public MP4Track(int TrackNumber, byte BoxVersion, uint BoxFlags)
        {
            this.TrackNumber = TrackNumber;
            this.BoxVersion = BoxVersion;
            this.BoxFlags = BoxFlags;
        }

        /// <summary>
        /// Read-side constructor: stores the parsed track and reader, caches each sample-table box
        /// found under it (a missing one stays null), then derives trackInfo.
        /// </summary>
        public MP4Track(TrackBox track, int TrackNumber, MP4StreamReader sr)
        {
            this.TrackNumber = TrackNumber;
            this.Track = track;
            this.Reader = sr;
            SampleDescription = track.FindChildFullSubClassed<SampleEntry>() as SampleEntry;
            
            // The 32-bit chunk offset box is tried first; the 64-bit variant is used only when
            // that lookup returns null.
            ChunkOffsetBox = track.FindChildFull<ChunkOffsetBox>();
            if (ChunkOffsetBox == null)
                ChunkOffsetBox = track.FindChildFull<ChunkLargeOffsetBox>();

            TimeToSampleBox = track.FindChildFull<TimeToSampleBox>();
            CompositiontOffsetBox = track.FindChildFull<CompositionOffsetBox>();
            SampleToChunk = track.FindChildFull<SampleToChunkBox>();
            SampleSizeBox = track.FindChildFull<SampleSizeBox>();
            SyncSampleBox = track.FindChildFull<SyncSampleBox>();

            // Its return value is dropped, so a track without a sample entry leaves trackInfo
            // null.
            this.FillTrackInfo();
        }

        /// <summary>
        /// Fills trackInfo from the sample entry's box type, taking codec, size, channel and rate
        /// fields from the entry and duration from tkhd; returns false only when no sample entry
        /// was found.
        /// </summary>
        public bool FillTrackInfo()
        {
            if (SampleDescription == null)
                return false;

            trackInfo = new TrackInfo();
            trackInfo.TrackNumber = this.TrackNumber;
            // tkhd supplies every Duration below and the seconds divisor in the frame-rate
            // estimates.
            var tkhd = (TrackHeaderBox)Track.FindChildFull<TrackHeaderBox>();

            switch (SampleDescription.Type)
            {
                case BoxType.mp4v:
                    {
                        trackInfo.TrackCategory = TrackCategories.Video;
                        trackInfo.Video = new VideoTrack();

                        var videoSampleEntry = SampleDescription as MP4VisualSampleEntry;

                        trackInfo.Codec = Codec.MPEG4V;
                        trackInfo.Video.Bitrate = 0;
                        trackInfo.Video.Width = videoSampleEntry.Width;
                        trackInfo.Video.Height = videoSampleEntry.Height;

                        var stsz = Track.FindChildFull<SampleSizeBox>();
                        // Frame rate is the number of per-sample size entries over the track
                        // duration in seconds; for example 250 entries over a 10 s tkhd duration
                        // gives 25.
                        trackInfo.Video.Framerate = ((SampleSizeBox)stsz).EntrySize.LongCount<uint>() / (tkhd.Duration.TotalMilliseconds / 1000);

                        trackInfo.Video.Duration = tkhd.Duration.TotalSeconds;

                        var esdsBox = videoSampleEntry.FindChild<ESDBox>();
                        // The decoder config descriptor's DecoderSpecificInfo becomes DecoderData
                        // only when the lookup yields that type; otherwise DecoderData stays
                        // unset.
                        var decSpecInfo = esdsBox.ES.FindChildAll<DecoderConfigDescriptor>().FindChildAll<DecoderSpecificInfo>();
                        if (decSpecInfo is DecoderSpecificInfo)
                        {
                            trackInfo.Video.DecoderData = ((DecoderSpecificInfo)decSpecInfo).Buffer;
                        }

                        break;
                    }
                case BoxType.avc1:
                    {
                        trackInfo.TrackCategory = TrackCategories.Video;
                        trackInfo.Video = new VideoTrack();

                        var avcSampleEntry = SampleDescription as ParsedVisualSampleEntry;

                        trackInfo.Codec = Codec.H264;
                        trackInfo.Video.Bitrate = 0;
                        trackInfo.Video.Width = avcSampleEntry.Width;
                        trackInfo.Video.Height = avcSampleEntry.Height;

                        // Only this case checks for a missing size box before estimating the frame
                        // rate; the Framerate is otherwise left unset.
                        var stsz = Track.FindChildFull<SampleSizeBox>();
                        if (stsz != null)
                            trackInfo.Video.Framerate = ((SampleSizeBox)stsz).EntrySize.LongCount<uint>() / (tkhd.Duration.TotalMilliseconds / 1000);

                        trackInfo.Video.Duration = tkhd.Duration.TotalSeconds;

                        // For avc1 the decoder data is the raw avcC configuration rather than an
                        // esds descriptor.
                        var avcC = avcSampleEntry.FindChild<AVCConfigurationBox>();
                        if (avcC is AVCConfigurationBox)
                        {
                            trackInfo.Video.DecoderData = ((AVCConfigurationBox)avcC).AVCConfig.Data;
                        }

                        break;
                    }
                case BoxType.s263:
                case BoxType.d263:
                    {
                        trackInfo.TrackCategory = TrackCategories.Video;
                        trackInfo.Video = new VideoTrack();
                        var h263SampleEntry = SampleDescription as H263VisualSampleEntry;
                        trackInfo.Codec = Codec.H263;
                        trackInfo.Video.Bitrate = 0;
                        trackInfo.Video.Width = h263SampleEntry.Width;
                        trackInfo.Video.Height = h263SampleEntry.Height;

                        var stsz = Track.FindChildFull<SampleSizeBox>();
                        trackInfo.Video.Framerate = ((SampleSizeBox)stsz).EntrySize.LongCount<uint>() / (tkhd.Duration.TotalMilliseconds / 1000);

                        trackInfo.Video.Duration = tkhd.Duration.TotalSeconds;

                        break;
                    }
                case BoxType.mp4a:
                    {
                        trackInfo.TrackCategory = TrackCategories.Audio;
                        trackInfo.Audio = new AudioTrack();
                        var audioSampleEntry = SampleDescription as Mp4AudioSampleEntry;

                        trackInfo.Codec = Codec.AAC;
                        // Channels from the sample entry is only the starting value; the decoder
                        // data below can replace it.
                        trackInfo.Audio.Channels = audioSampleEntry.ChannelCount;
                        trackInfo.Audio.SampleFrequency = (int)(audioSampleEntry.SampleRate);
                        trackInfo.Audio.BitsPerSample = audioSampleEntry.SampleSize;

                        trackInfo.Audio.Duration = tkhd.Duration.TotalSeconds;

                        var esdsBox = audioSampleEntry.FindChild<ESDBox>();
                        var decSpecInfo = esdsBox.ES.FindChildAll<DecoderConfigDescriptor>().FindChildAll<DecoderSpecificInfo>();
                        if (decSpecInfo is DecoderSpecificInfo)
                        {
                            trackInfo.Audio.DecoderData = ((DecoderSpecificInfo)decSpecInfo).Buffer;
                            if (trackInfo.Audio.DecoderData != null)
                            {
                                if (trackInfo.Audio.DecoderData.Length >= 2)
                                {
                                    // Joins the first two decoder-data bytes into 16 bits and
                                    // keeps bits 6 to 3, the channel configuration field of an
                                    // AudioSpecificConfig; for example bytes 0x12 0x10 give
                                    // 0x1210, shifted right by 3 is 0x242, masked with 0x0F is 2.
                                    Int16 objff = (Int16)((trackInfo.Audio.DecoderData[0] << 8) | (trackInfo.Audio.DecoderData[1]));
                                    Int32 objType = (objff >> 3) & 0x0F;

                                    trackInfo.Audio.Channels = objType;
                                }
                            }
                        }
                        // An mp4a entry whose object type indication is Audio_11172_3 is reported
                        // as MP3 instead of AAC.
                        var decCfg = audioSampleEntry.FindChild<ESDBox>().ES.FindChildAll<DecoderConfigDescriptor>();
                        if (decCfg is DecoderConfigDescriptor && (decCfg as DecoderConfigDescriptor).ObjectTypeIndication == ObjectTypeId.Audio_11172_3)
                            trackInfo.Codec = Codec.MP3;

                        break;
                    }
                case BoxType.mp3:
                    {
                        trackInfo.TrackCategory = TrackCategories.Audio;
                        trackInfo.Audio = new AudioTrack();
                        var mp3entry = SampleDescription as MP3AudioSampleEntry;

                        trackInfo.Codec = Codec.MP3;
                        trackInfo.Audio.Channels = (mp3entry as MP3AudioSampleEntry).ChannelCount;
                        trackInfo.Audio.SampleFrequency = (int)(mp3entry as MP3AudioSampleEntry).SampleRate;
                        trackInfo.Audio.BitsPerSample = (mp3entry as MP3AudioSampleEntry).SampleSize;

                        trackInfo.Audio.Duration = tkhd.Duration.TotalSeconds;

                        break;
                    }
                case BoxType.samr:
                    {
                        trackInfo.TrackCategory = TrackCategories.Audio;
                        trackInfo.Audio = new AudioTrack();
                        var amrSampleEntry = SampleDescription as SamrSampleEntry;

                        trackInfo.Codec = Codec.AMR;
                        // The AMR narrowband case reports one channel regardless of the entry's
                        // channel count.
                        trackInfo.Audio.Channels = 1;
                        trackInfo.Audio.SampleFrequency = (int)amrSampleEntry.SampleRate;
                        trackInfo.Audio.BitsPerSample = amrSampleEntry.SampleSize;
                        trackInfo.Audio.Duration = tkhd.Duration.TotalSeconds;
                        break;
                    }
                case BoxType.sawb:
                    {
                        trackInfo.TrackCategory = TrackCategories.Audio;
                        trackInfo.Audio = new AudioTrack();
                        var amrWbSampleEntry = SampleDescription as SamrSampleEntry;

                        trackInfo.Codec = Codec.AMRWB;
                        trackInfo.Audio.Channels = amrWbSampleEntry.ChannelCount;
                        trackInfo.Audio.SampleFrequency = (int)amrWbSampleEntry.SampleRate;
                        trackInfo.Audio.BitsPerSample = amrWbSampleEntry.SampleSize;
                        trackInfo.Audio.Duration = tkhd.Duration.TotalSeconds;
                        break;
                    }
                case BoxType.sawp:
                    {
                        trackInfo.TrackCategory = TrackCategories.Audio;
                        trackInfo.Audio = new AudioTrack();
                        var sawpSampleEntry = SampleDescription as SawpSampleEntry;

                        trackInfo.Codec = Codec.AMRWBE;
                        trackInfo.Audio.Channels = sawpSampleEntry.ChannelCount;
                        trackInfo.Audio.SampleFrequency = (int)sawpSampleEntry.SampleRate;
                        trackInfo.Audio.BitsPerSample = sawpSampleEntry.SampleSize;
                        trackInfo.Audio.Duration = tkhd.Duration.TotalSeconds;
                        break;
                    }
                case BoxType.sowt:
                case BoxType.lpcm:
                case BoxType.ulaw:
                case BoxType.alaw:
                    {
                        trackInfo.TrackCategory = TrackCategories.Audio;
                        trackInfo.Audio = new AudioTrack();
                        var audioSampleEntry = SampleDescription as AudioSampleEntry;

                        // Second switch on the same type picks the codec; sowt, lpcm and ulaw are
                        // matched explicitly, so only alaw reaches the default.
                        switch (SampleDescription.Type)
                        {
                            case BoxType.sowt:
                                trackInfo.Codec = Codec.PcmLeTwo;
                                break;
                            case BoxType.lpcm:
                                trackInfo.Codec = Codec.LPCM;
                                break;
                            case BoxType.ulaw:
                                trackInfo.Codec = Codec.G711U;
                                break;
                            default:
                                trackInfo.Codec = Codec.G711A;
                                break;
                        }

                        trackInfo.Audio.Channels = audioSampleEntry.ChannelCount;
                        trackInfo.Audio.SampleFrequency = (int)(audioSampleEntry.SampleRate);
                        trackInfo.Audio.BitsPerSample = audioSampleEntry.SampleSize;

                        trackInfo.Audio.Duration = tkhd.Duration.TotalSeconds;

                        break;
                    }
                // Unrecognized sample entry types still return true, with only TrackNumber and the
                // Unknown category set.
                default:
                    trackInfo.TrackCategory = TrackCategories.Unknown;
                    break;
            }
            return true;
        }        
        
        /// <summary>
        /// Returns the next sample in decode order with presentation start, end and decode times in
        /// 100 ns ticks, or null once the index passes the time-to-sample table.
        /// </summary>
        public MediaBuffer<byte> GetNextSample()
        {
            if (!TimeToSampleBox.IsValidSampleNumber(CurrentSampleNumber))
            {
                TrackStatus = TrackStatus.TRACK_STREAM_END;
                return null;
            }

            // Post-increment: the local keeps this call's zero-based index while the field already
            // points at the following sample.
            ulong sampleNumberWithoutSubOne = CurrentSampleNumber++;

            var mdhd = (MediaHeaderBox)Track.FindChildFull<MediaHeaderBox>();
            // GetSample gives the decode timestamp and duration for the zero-based index, in media
            // time-scale units.
            var SttsPoint = TimeToSampleBox.GetSample(sampleNumberWithoutSubOne);


            ulong negoffset = 0;
            if (CompositiontOffsetBox!=null)
                negoffset = (uint)CompositiontOffsetBox.GetCompositionOffset(sampleNumberWithoutSubOne + 1);

            ulong chunkOffset = 0;
            // Sample-to-chunk mapping yields the chunk holding this sample and the sample offset
            // used below to find its byte position in that chunk.
            var chunk = SampleToChunk.GetChunk(sampleNumberWithoutSubOne);
                                    
            // If the offset box is neither stco nor co64, chunkOffset stays 0 and the sample is
            // read relative to the start of the stream.
            if (ChunkOffsetBox.Type==BoxType.stco)
            {
                chunkOffset = ((ChunkOffsetBox)ChunkOffsetBox).GetOffset((uint)chunk.Chunk);                
            }
            else if (ChunkOffsetBox.Type==BoxType.co64)
            {
                chunkOffset = ((ChunkLargeOffsetBox)ChunkOffsetBox).GetOffset((uint)chunk.Chunk);
            }

            // Byte position of the sample inside its chunk, which the size table computes from the
            // sizes of the samples before it in that chunk.
            uint sampleIndiOffset = SampleSizeBox.GetOffsetInChunk(sampleNumberWithoutSubOne, chunk.SampleOffset);
            uint frameSize = SampleSizeBox.GetSampleSize(sampleNumberWithoutSubOne);
            

            // Time-scale units become seconds; with time scale 1000, Dts 2000, offset 40 and
            // duration 40 this gives start 2.04 s, end 2.08 s and decode time 2.0 s.
            double time = (double)(SttsPoint.Dts + negoffset) / mdhd.TimeScale;
            double endtime = (double)(SttsPoint.Dts + negoffset + SttsPoint.Duration) / mdhd.TimeScale;
            double decodeTime = (double)SttsPoint.Dts / mdhd.TimeScale;

            // Absolute file position is chunk offset plus in-chunk offset; frameSize bytes are
            // read from there.
            byte[] buffer = Reader.GetSample((long)(chunkOffset) + sampleIndiOffset, frameSize);

            // Seconds are multiplied by 10,000,000 because a TimeSpan tick is 100 ns.
            MediaBuffer<byte> frameBuffer = new MediaBuffer<byte>((byte[])buffer, TimeSpan.FromTicks((long)(time * 10000000)), TimeSpan.FromTicks((long)(endtime * 10000000)));

            frameBuffer.DecodeTime = TimeSpan.FromTicks((long)(decodeTime * 10000000));

            // Without a sync table IsKeyFrame is not set here and keeps whatever value the
            // MediaBuffer constructor gives it.
            if (SyncSampleBox != null)
                frameBuffer.IsKeyFrame = SyncSampleBox.Contains((uint)sampleNumberWithoutSubOne + 1);

            return frameBuffer;
        }

        /// <summary>
        /// Builds the codec-independent box tree: tkhd, then mdia with mdhd, hdlr and minf; minf
        /// holds the video or sound header, dinf with one dref entry, and stbl with an empty stsd.
        /// When withSampleTables is true it also adds empty time, sync, chunk, size and offset
        /// tables.
        /// </summary>
        TrackBox CreateBaseTrack(bool withSampleTables)
        {
            TrackBox track = new TrackBox();

            TrackHeaderBox tkhd = new TrackHeaderBox(BoxVersion, BoxFlags);            
            tkhd.TrackID = TrackNumber;
            // Duration starts at zero.
            tkhd.Duration = TimeSpan.FromSeconds(0);

            if (trackInfo.TrackCategory == TrackCategories.Video)
            {
                tkhd.Width = trackInfo.Video.Width;
                tkhd.Height = trackInfo.Video.Height;
            }
            // Volume is written as 0 for every track type.
            tkhd.Volume = 0;
            track.AddChild(tkhd);

            MediaBox tkmdia = new MediaBox();
            track.AddChild(tkmdia);

            MediaHeaderBox mdhd = new MediaHeaderBox(BoxVersion);

            // Video time scale: a whole-number frame rate is used as is, a fractional one is
            // scaled by 100 and truncated, and any result under 100 is then multiplied by 100; 25
            // fps gives 2500 and 29.97 fps gives 2997. A zero frame rate uses 90000.
            if (trackInfo.TrackCategory == TrackCategories.Video)
            {
                if (trackInfo.Video.Framerate != 0)
                {
                    uint framerateint = (uint)trackInfo.Video.Framerate;
                    if (framerateint == trackInfo.Video.Framerate)
                    {
                        mdhd.TimeScale = framerateint;
                    }
                    else
                    {
                        mdhd.TimeScale = (uint)(trackInfo.Video.Framerate * 100);
                    }
                    if (mdhd.TimeScale < 100)
                        mdhd.TimeScale *= 100;
                }
                else
                    mdhd.TimeScale = 90000;
                
            }
            else if (trackInfo.TrackCategory == TrackCategories.Audio)
            {
                // Audio uses the sample frequency as its time scale, so one unit is one audio
                // sample; other categories leave TimeScale as constructed.
                mdhd.TimeScale = (uint)trackInfo.Audio.SampleFrequency;
            }
            tkmdia.AddChild(mdhd);

            HandlerReferenceBox hdlr = new HandlerReferenceBox(BoxVersion);
            // Tracks that are neither video nor audio get no handler type assigned.
            if (trackInfo.TrackCategory == TrackCategories.Video)
                hdlr.HandlerType = HandlerType.Video;
            else if (trackInfo.TrackCategory == TrackCategories.Audio)
                hdlr.HandlerType = HandlerType.Sound;
            tkmdia.AddChild(hdlr);

            MediaInformationBox minf = new MediaInformationBox();
            tkmdia.AddChild(minf);

            switch (trackInfo.TrackCategory)
            {
                case TrackCategories.Video:
                    {
                        // The second argument is the flags value for the video media header.
                        VideoMediaHeaderBox vmhd = new VideoMediaHeaderBox(BoxVersion, 0x000001);
                        minf.AddChild(vmhd);
                        break;
                    }
                case TrackCategories.Audio:
                    {
                        SoundMediaHeaderBox smhd = new SoundMediaHeaderBox(BoxVersion);
                        minf.AddChild(smhd);
                        break;
                    }
            }
            
            DataInformationBox dinf = new DataInformationBox();
            minf.AddChild(dinf);

            DataReferenceBox dref = new DataReferenceBox(BoxVersion);
            // The single data reference entry is what the sample entries' DataReferenceIndex of 1
            // points to.
            dref.AddUrl(true, null);
            dinf.AddChild(dref);

            SampleTableBox stbl = new SampleTableBox();
            minf.AddChild(stbl);

            SampleDescriptionBox stsd = new SampleDescriptionBox();
            stbl.AddChild(stsd);

            // Each Create*Track method in this class passes true.
            if (withSampleTables)
            {
                TimeToSampleBox stts = new TimeToSampleBox(BoxVersion);
                stbl.AddChild(stts);
                // A sync table is created only for non-fragmented video; audio tracks have no sync
                // table, so WriteSample records no key frames for them.
                if (trackInfo.TrackCategory == TrackCategories.Video && !WriterConfig.UseFragments)
                {
                    SyncSampleBox SyncSampleBox = new SyncSampleBox(BoxVersion);
                    stbl.AddChild(SyncSampleBox);
                    // Kept in the field so WriteSample can append key-frame numbers and
                    // CommitRemainingSamples can drop the box if none arrive.
                    this.SyncSampleBox = SyncSampleBox;
                }

                SampleToChunkBox stsc = new SampleToChunkBox(BoxVersion);
                stbl.AddChild(stsc);


                var stsz = new SampleSizeBox(BoxVersion);
                stbl.AddChild(stsz);

                var stco = new ChunkOffsetBox(BoxVersion);
                stbl.AddChild(stco);
            }
            
            return track;
        }

        /// <summary>
        /// Builds an AAC track: base tree plus an mp4a entry carrying an esds with a
        /// DecoderConfigDescriptor, an SLConfigDescriptor and a DecoderSpecificInfo.
        /// </summary>
        TrackBox CreateMp4aTrack()
        {       
            var track = CreateBaseTrack(true);

            var stsd = track.FindChildFull<SampleDescriptionBox>();
            Mp4AudioSampleEntry mp4a;

            mp4a = new Mp4AudioSampleEntry();

            mp4a.ChannelCount = (ushort)trackInfo.Audio.Channels;
            mp4a.SampleRate = (uint)trackInfo.Audio.SampleFrequency;
            mp4a.SampleSize = (ushort)trackInfo.Audio.BitsPerSample;
            mp4a.DataReferenceIndex = 0x00000001;

            // Later ReadConfigurationInfo calls reach the esds and DecoderSpecificInfo through
            // this field.
            this.SampleDescription = mp4a;

            stsd.AddChild(mp4a);

            // Needed by ReadConfigurationInfo, which converts each incoming ADTS buffer with it.
            this.AacCodec = new AACTransform();

            var esds = new ESDBox(BoxVersion);
            esds.ES = new EsDescriptor();
            // The stream ID is the track number truncated to 16 bits.
            esds.ES.ES_ID = (ushort)this.TrackNumber;
            mp4a.AddChild(esds);

            var decoderConfigDescriptor = new DecoderConfigDescriptor();
            decoderConfigDescriptor.ObjectTypeIndication = ObjectTypeId.Audio_14996_3;
            decoderConfigDescriptor.StreamType = StreamType.AudioStream;
            // Max and average bitrate are both set from the single bitrate in trackInfo.
            decoderConfigDescriptor.MaxBitrate = (uint)trackInfo.Audio.Bitrate;
            decoderConfigDescriptor.AvgBitrate = (uint)trackInfo.Audio.Bitrate;
            decoderConfigDescriptor.BufferSizeDB = ((uint)6144);
            esds.ES.AddChild(decoderConfigDescriptor);

            var slConfigDescriptor = new SLConfigDescriptor();
            slConfigDescriptor.Predefined = 2;
            esds.ES.AddChild(slConfigDescriptor);

            var decSpecInfo = new DecoderSpecificInfo();
            decoderConfigDescriptor.AddChild(decSpecInfo);

            // Without decoder data here the DecoderSpecificInfo stays empty until
            // ReadConfigurationInfo gets a DecSpec from the AAC transform.
            if (trackInfo.Audio.DecoderData != null)
            {
                decSpecInfo.Buffer = trackInfo.Audio.DecoderData;
            }

            return track;
        }

        /// <summary>
        /// Builds an H.264 track: base tree plus an avc1 entry holding an avcC box.
        /// </summary>
        TrackBox CreateAvc1Track()
        {
            var track = CreateBaseTrack(true);

            var stsd = track.FindChildFull<SampleDescriptionBox>();

            var avc1 = new ParsedVisualSampleEntry(BoxType.avc1);
            avc1.Width = (ushort)trackInfo.Video.Width;
            avc1.Height = (ushort)trackInfo.Video.Height;

            this.SampleDescription = avc1;

            stsd.AddChild(avc1);


            var avcC = new AVCConfigurationBox();
            avc1.AddChild(avcC);

            this.H264Codec = new H264Transform();

            if (trackInfo.Video.DecoderData != null)
            {
                // Known configuration is parsed up front; otherwise avcC is filled from SPS and
                // PPS units that ReadConfigurationInfo finds in the stream.
                avcC.AVCConfig.Parse(trackInfo.Video.DecoderData);
            }

            return track;
        }

        /// <summary>
        /// Builds an MPEG-4 Visual track with an esds whose DecoderSpecificInfo is left empty;
        /// trackInfo.Video.DecoderData is not copied here.
        /// </summary>
        TrackBox CreateMp4vTrack()
        {
            var track = CreateBaseTrack(true);

            var stsd = track.FindChildFull<SampleDescriptionBox>();

            var mp4v = new MP4VisualSampleEntry();
            mp4v.Width = (ushort)trackInfo.Video.Width;
            mp4v.Height = (ushort)trackInfo.Video.Height;
            mp4v.DataReferenceIndex = 0x00000001;

            this.SampleDescription = mp4v;

            stsd.AddChild(mp4v);

            var esds = new ESDBox(BoxVersion);
            esds.ES = new EsDescriptor();
            esds.ES.ES_ID = (ushort)this.TrackNumber;
            mp4v.AddChild(esds);

            var decoderConfigDescriptor = new DecoderConfigDescriptor();
            decoderConfigDescriptor.ObjectTypeIndication = ObjectTypeId.Visual_14996_2;
            decoderConfigDescriptor.StreamType = StreamType.VisualStream;
            decoderConfigDescriptor.MaxBitrate = (uint)trackInfo.Video.Bitrate;
            decoderConfigDescriptor.AvgBitrate = (uint)trackInfo.Video.Bitrate;
            decoderConfigDescriptor.BufferSizeDB = ((uint)0);
            esds.ES.AddChild(decoderConfigDescriptor);

            var slConfigDescriptor = new SLConfigDescriptor();
            slConfigDescriptor.Predefined = 2;
            esds.ES.AddChild(slConfigDescriptor);

            // ReadConfigurationInfo fills this from the header bytes in front of the first frame.
            var decSpecInfo = new DecoderSpecificInfo();
            decoderConfigDescriptor.AddChild(decSpecInfo);

            return track;
        }

        /// <summary>
        /// Builds an H.263 track whose sample entry carries a default H263DecoderSpecificInfoBox.
        /// </summary>
        public TrackBox CreateH263Track()
        {
            var track = CreateBaseTrack(true);

            var stsd = track.FindChildFull<SampleDescriptionBox>();

            var h263 = new H263VisualSampleEntry();
            h263.Width = (ushort)trackInfo.Video.Width;
            h263.Height = (ushort)trackInfo.Video.Height;
            h263.DataReferenceIndex = 0x00000001;

            this.SampleDescription = h263;

            stsd.AddChild(h263);

            var H263DecoderSpecificInfoBox = new H263DecoderSpecificInfoBox();
            ((H263VisualSampleEntry)SampleDescription).AddChild(H263DecoderSpecificInfoBox);
            
            return track;
        }

        /// <summary>
        /// Builds an AMR narrowband track with a SamrSampleEntry and a default DamrBox.
        /// </summary>
        public TrackBox CreateAmrTrack()
        {
            var track = CreateBaseTrack(true);

            var stsd = track.FindChildFull<SampleDescriptionBox>();

            var mp4a = new SamrSampleEntry();

            mp4a.ChannelCount = (ushort)trackInfo.Audio.Channels;
            mp4a.SampleRate = (uint)trackInfo.Audio.SampleFrequency;
            mp4a.SampleSize = (ushort)trackInfo.Audio.BitsPerSample;
            mp4a.DataReferenceIndex = 0x00000001;

            this.SampleDescription = mp4a;

            stsd.AddChild(mp4a);

            var damrSpecificInfoBox = new DamrBox();
            ((SampleEntry)SampleDescription).AddChild(damrSpecificInfoBox);

            return track;
        }

        public TrackBox CreateAmrWBTrack()
        {
            var track = CreateBaseTrack(true);

            var stsd = track.FindChildFull<SampleDescriptionBox>();

            var mp4a = new SamrSampleEntry();
            // The same entry class is reused for wideband by switching its box type to sawb.
            mp4a.Type = BoxType.sawb;

            mp4a.ChannelCount = (ushort)trackInfo.Audio.Channels;
            mp4a.SampleRate = (uint)trackInfo.Audio.SampleFrequency;
            mp4a.SampleSize = (ushort)trackInfo.Audio.BitsPerSample;
            mp4a.DataReferenceIndex = 0x00000001;

            this.SampleDescription = mp4a;

            stsd.AddChild(mp4a);

            var damrSpecificInfoBox = new DamrBox();
            ((SampleEntry)SampleDescription).AddChild(damrSpecificInfoBox);

            return track;
        }

        /// <summary>
        /// Builds a G.711 track; G711A gets an alaw entry and any other codec gets ulaw, with no
        /// codec-specific child box.
        /// </summary>
        public TrackBox CreatePCMTrack()
        {
            var track = CreateBaseTrack(true);

            var stsd = track.FindChildFull<SampleDescriptionBox>();

            AudioSampleEntry sentry;
            if (trackInfo.Codec == Codec.G711A)
            {
                sentry = new AudioSampleEntry(BoxType.alaw);
            }
            else
            {
                sentry = new AudioSampleEntry(BoxType.ulaw);
            }

            sentry.ChannelCount = (ushort)trackInfo.Audio.Channels;
            sentry.SampleRate = (uint)trackInfo.Audio.SampleFrequency;
            sentry.SampleSize = (ushort)trackInfo.Audio.BitsPerSample;
            sentry.DataReferenceIndex = 0x00000001;

            this.SampleDescription = sentry;

            stsd.AddChild(sentry);

            return track;
        }

        /// <summary>
        /// Entry point for writing: stores the configuration and trackInfo, builds the box tree for
        /// the category and codec pair, and sets up the chunk writer. Pairs not listed leave track
        /// null.
        /// </summary>
        public TrackBox CreateTrack(TrackInfo trackinfo, MP4WriterConfiguration configuration)
        {
            TrackBox track = null;

            this.WriterConfig = configuration;
            this.trackInfo = trackinfo;

            switch (trackinfo.TrackCategory)
            {
                case TrackCategories.Audio:
                    {                        
                        switch (trackinfo.Codec)
                        {
                            case Codec.AAC:
                                {
                                    track = CreateMp4aTrack();
                                    break;
                                }
                            case Codec.G711A:
                            case Codec.G711U:
                                {
                                    track = CreatePCMTrack();
                                    break;
                                }
                            case Codec.AMR:
                                {
                                    track = CreateAmrTrack();
                                    break;
                                }
                            case Codec.AMRWB:
                                {
                                    track = CreateAmrWBTrack();
                                    break;
                                }
                        }
                        break;
                    }
                case TrackCategories.Video:
                    {
                        switch (trackinfo.Codec)
                        {
                            case Codec.H264:
                                {
                                    track = CreateAvc1Track();
                                    break;
                                }
                            case Codec.H263:
                                {
                                    track = CreateH263Track();
                                    break;
                                }
                            case Codec.MPEG4V:
                                {
                                    track = CreateMp4vTrack();
                                    break;
                                }
                        }
                        break;
                    }
            }

            this.Track = track;
            // The chunk writer works on the built track and groups samples by the configured
            // SamplesPerChunk; WriteSample and CommitRemainingSamples both go through it.
            mdat = new MP4Chunk(track, 1, WriterConfig.SamplesPerChunk);

            return this.Track;
        }

        MP4Chunk mdat;

        /// <summary>
        /// Converts one input buffer into zero or more frames, numbers them, marks key frames in
        /// the sync table and writes them; returns false when no frame came out.
        /// </summary>
        public bool WriteSample(MP4StreamWriter writer, MediaBuffer<byte> buffer, bool isKeyFrame)
        {
            // Runs before CurrentSampleNumber is advanced because ReadConfigurationInfo treats a
            // value of 0 as the first sample to pick up codec configuration.
            var result = ReadConfigurationInfo(buffer);

            if (result == null)
                return false;

            // A buffer that held only configuration, such as SPS/PPS, yields an empty list and is
            // reported as not written.
            if (result.Count == 0)
                return false;
            
            foreach(var item in result)
            {
                // Every returned frame gets a number, even when the sync table is absent; the
                // isKeyFrame argument marks all frames from this call.
                CurrentSampleNumber++;                
                if (SyncSampleBox != null && (isKeyFrame || item.IsKeyFrame))
                    SyncSampleBox.SampleNumbers.Add((uint)CurrentSampleNumber);
            }

            // Frames are handed to the chunk writer only after all of them are numbered, in the
            // same order.
            foreach (MediaBuffer<byte> item in result)
            {
                mdat.WriteSample(writer, (MediaBuffer<byte>)item);
            }
            return true;
        }

        /// <summary>
        /// Turns one input buffer into the list of frames to store and, as a side effect, copies
        /// codec setup data into the sample entry. An empty list means nothing to store;
        /// unsupported codecs also give an empty list.
        /// </summary>
        public List<MediaBuffer<byte>> ReadConfigurationInfo(MediaBuffer<byte> buffer)
        {
            switch (trackInfo.TrackCategory)
            {
                case TrackCategories.Video:
                    {
                        var returnlist = new List<MediaBuffer<byte>>();

                        if (trackInfo.Codec == Codec.MPEG4V)
                        {
                            // Only on the first frame is the buffer searched for header bytes to
                            // use as decoder configuration.
                            if (CurrentSampleNumber == 0)
                            {
                                int b = -1, c = 0;
                                // The loop bound keeps c + 3 inside the buffer; buffers shorter
                                // than four bytes are not scanned at all.
                                while (c < (buffer.Buffer.Count - 3))
                                {
                                    if (buffer.Buffer[c] == 0x00 && buffer.Buffer[c + 1] == 0x00)
                                    {
                                        if (buffer.Buffer[c + 2] == 0x01)
                                        {
                                            // Stops at the first 00 00 01 followed by 0xB6 or
                                            // 0xB3, the MPEG-4 Visual VOP and GOV start codes;
                                            // everything before it counts as configuration
                                            // headers.
                                            if (buffer.Buffer[c + 3] == 0xB6 || buffer.Buffer[c + 3] == 0xB3)
                                            {
                                                b = c;
                                                break;
                                            }
                                        }
                                    }
                                    c++;
                                }
                                // If a start code sits at offset 30, the first 30 bytes from the
                                // segment's offset become the DecoderSpecificInfo; with no match
                                // the descriptor is left untouched.
                                if (b != -1)
                                {
                                    var decSpecInfo = SampleDescription.FindChild<ESDBox>().ES.FindChildAll<DecoderConfigDescriptor>().FindChildAll<DecoderSpecificInfo>();
                                    ((DecoderSpecificInfo)decSpecInfo).Buffer = new byte[b];
                                    Array.Copy((Array)buffer.Buffer.Array, buffer.Buffer.Offset, (Array)((DecoderSpecificInfo)decSpecInfo).Buffer, 0, b);
                                }
                                // The whole buffer, header bytes included, is still returned as
                                // the first frame.
                                returnlist.Add(buffer);
                                return returnlist;
                            }
                            else
                            {
                                returnlist.Add(buffer);
                                return returnlist;
                            }
                        }                        
                        else if (trackInfo.Codec == Codec.H264)
                        {
                            // The transform splits the buffer into NAL data, returning any SPS and
                            // PPS separately from the frame data.
                            H264TransformPackage package = (H264TransformPackage)H264Codec.TransformNal(buffer);
                            if (package.sps != null)
                            {
                                ((AVCConfigurationBox)SampleDescription.FindChild<AVCConfigurationBox>()).AVCConfig.AddSps(package.sps);
                            }
                            if (package.pps != null)
                            {
                                ((AVCConfigurationBox)SampleDescription.FindChild<AVCConfigurationBox>()).AVCConfig.AddPps(package.pps);
                            }
                            if (package.frameData != null)
                            {
                                return package.frameData;
                            }                            
                            // A buffer that produced no frame data returns an empty list, which
                            // WriteSample reports as false.
                            return new List<MediaBuffer<byte>>();
                        }
                        else if (trackInfo.Codec == Codec.H263)
                        {
                            returnlist.Add(buffer);
                            return returnlist;
                        }
                        // Other video codecs fall out of the switch to the empty list at the end.
                        break;
                    }
                case TrackCategories.Audio:
                    {
                        var returnlist = new List<MediaBuffer<byte>>();
                        if (trackInfo.Codec == Codec.AAC)
                        {
                            // The second argument tells the transform whether this is the first
                            // frame, when nothing has been written yet.
                            var transformPackage = AacCodec.TransformAdts(buffer, CurrentSampleNumber == 0);
                            if (transformPackage is AACTransformPackage)
                            {

                                if (((AACTransformPackage)transformPackage).frameData!=null)
                                {
                                    returnlist.Add(((AACTransformPackage)transformPackage).frameData);
                                }

                                // When the transform returns decoder setup data it goes into the
                                // DecoderSpecificInfo, and the sample entry takes channel count
                                // and sample frequency from it with a fixed sample size of 16.
                                if (((AACTransformPackage)transformPackage).DecSpec!=null)
                                {
                                    var decSpecInfo = SampleDescription.FindChild<ESDBox>().ES.FindChildAll<DecoderConfigDescriptor>().FindChildAll<DecoderSpecificInfo>();
                                    ((DecoderSpecificInfo)decSpecInfo).Buffer = ((AACTransformPackage)transformPackage).DecSpec;

                                    var aacEntry = SampleDescription as Mp4AudioSampleEntry;

                                    ((Mp4AudioSampleEntry)aacEntry).ChannelCount = (ushort)((AACTransformPackage)transformPackage).ChannelConfig;
                                    ((Mp4AudioSampleEntry)aacEntry).SampleRate = (uint)(((AACTransformPackage)transformPackage).SampleFrequency);

                                    ((Mp4AudioSampleEntry)aacEntry).SampleSize = (ushort)16;

                                    return returnlist;
                                }
                            }                            
                        }
                        // G.711 and AMR buffers are stored as given; an AAC result without DecSpec
                        // also reaches here and returns the frame added above.
                        if (trackInfo.Codec == Codec.G711A || trackInfo.Codec == Codec.G711U || trackInfo.Codec == Codec.AMR || trackInfo.Codec == Codec.AMRWB)
                        {
                            returnlist.Add(buffer);
                        }
                        return returnlist;
                    }
            }
            // Reached for categories other than audio and video and for video codecs with no
            // branch above.
            return new List<MediaBuffer<byte>>();
        }

        /// <summary>
        /// Ends writing for this track: drops an empty sync table, then has the chunk writer finish
        /// whatever samples it still holds.
        /// </summary>
        public void CommitRemainingSamples(MP4StreamWriter writer)
        {
            if (SyncSampleBox != null)
            {
                if (SyncSampleBox.SampleNumbers.Count == 0)
                {
                    // Removing the box from its parent keeps it out of the tree that WriteFinal
                    // serializes, so this must run before WriteFinal.
                    SyncSampleBox.parentBox.children.Remove(SyncSampleBox);
                }
            }

            mdat.Finalize(writer);
        }
        
        /// <summary>
        /// Serializes the whole track box tree into a fresh writer, then copies that output into
        /// the caller's writer.
        /// </summary>
        public void WriteFinal(MP4StreamWriter writer)
        {
            var sw = Track.WriteBox(new MP4StreamWriter());
            writer.ReadFrom((MP4StreamWriter)sw);
        }        

        /// <summary>
        /// Moves the read cursor to the sample at the given time in seconds, snapping to a sync
        /// sample when a sync table exists, and returns the decode time in seconds of the sample
        /// actually chosen.
        /// </summary>
        public double SeekToTimePosition(double position)
        {
            ulong DTSPos;            
            double newTime;

            MediaHeaderBox mdhd = (MediaHeaderBox)Track.FindChildFull<MediaHeaderBox>();
            // Seconds become media time-scale units; 2.5 s at time scale 90000 gives 225000.
            DTSPos = (ulong)(position * mdhd.TimeScale);

            this.CurrentSampleNumber = this.TimeToSampleBox.GetSampleNumberByTime(DTSPos);
            if (SyncSampleBox!=null)
            {
                // A result of -1 means no sync sample was found and the time-based choice is kept;
                // any other result is a 1-based number and is turned back into the zero-based
                // cursor.
                long sample = SyncSampleBox.FindNearestSample((uint)this.CurrentSampleNumber);
                if (sample!=-1)
                {
                    var sampleNumberWithoutSub = sample - 1;
                    this.CurrentSampleNumber = (ulong)sampleNumberWithoutSub;
                }
            }
            // The returned time can differ from the requested position because of the snapping
            // above.
            var sttspoint = this.TimeToSampleBox.GetSample(this.CurrentSampleNumber);
            newTime = (double)sttspoint.Dts / mdhd.TimeScale;
            return newTime;
        }

        /// <summary>
        /// Reads the duration from the tkhd found under the track box.
        /// </summary>
        public TimeSpan GetTrackDuration()
        {
            return ((TrackHeaderBox)Track.FindChild<TrackHeaderBox>()).Duration;
        }
                
        /// <summary>
        /// Running clock for fragmented reading: each sample's start time is the sum of all earlier
        /// sample durations; SeekToTimePosition does not change it.
        /// </summary>
        double totalTime = 0;

        /// <summary>
        /// Returns the next sample of this track from a moof/mdat pair, or null when the fragment
        /// has no run for this track, the run is used up, or the sample would fall outside the mdat
        /// data.
        /// </summary>
        internal MediaBuffer<byte> ReadFragmentSample(FragmentPair pair)
        {
            TrackFragmentHeaderBox tfhd = null;
            TrackFragmentBox traf = null;
            TrackFragmentRunBox trun = null;
            var trafs = pair.moof.FindChildren<TrackFragmentBox>();

            foreach (var trafIter in trafs)
            {
                traf = (TrackFragmentBox)trafIter;

                tfhd = traf.FindChild<TrackFragmentHeaderBox>();

                // Fragments whose header names another track are skipped; the first matching
                // fragment's run is used and later runs in it are not read.
                if ((uint)((TrackFragmentHeaderBox)tfhd).TrackID != this.TrackNumber)
                    continue;

                trun = traf.FindChild<TrackFragmentRunBox>();
                break;
            }

            // Also covers an empty moof and the case where no fragment matched, since trun is only
            // assigned on a match.
            if (trun==null)
                return null;

            if (trun.CurrentSample >= trun.SampleCount)
                return null;

            // In a moof with exactly one fragment and one run, the run's data offset flag is
            // cleared before the sample offset is computed.
            if (trafs.Count == 1 && traf.FindChildren<TrackFragmentRunBox>().Count == 1)
            {
                trun.DataOffsetPresent = false;
            }

            var sample = trun.GetNextSampleOffset();
            uint sampleDuration = sample.SampleEntry.SampleDuration;

            // A sample without its own duration takes the default from the trex box whose track ID
            // matches this track.
            if (!sample.SampleEntry.SampleDurationPresent)
            {
                if (this.TrackExtends == null)
                {
                    var moov = this.Track.FindParent<MovieBox>();

                    var movie = moov.FindChild<MovieExtendsBox>().FindChildren<TrackExtendsBox>();
                    // Single throws if the movie extends box holds zero or several trex entries
                    // for this track.
                    TrackExtends = movie.Single<TrackExtendsBox>(SelectTrex);
                }
                sampleDuration = TrackExtends.DefaultSampleDuration;
            }

            var mdhd = (MediaHeaderBox)(Track.FindChildFull<MediaHeaderBox>());

            // Duration in seconds; 3000 units at time scale 90000 is about 0.0333 s.
            double frameDuration = (double)sampleDuration / mdhd.TimeScale;

            long sampleOffset = (long)sample.SampleOffset;
            long sampleSize = (long)sample.SampleEntry.SampleSize;
            long dataLength = pair.mdat.Data.LongLength;

            // Compares size against the space left after the offset rather than adding the two, so
            // a large offset cannot overflow; with 1000 bytes of data, offset 900 and size 200,
            // 200 > 100 and null is returned.
            if (sampleOffset < 0 || sampleSize < 0 || sampleOffset > dataLength || sampleSize > dataLength - sampleOffset)
                return null;

            byte[] buffer = new byte[sampleSize];

            Array.Copy(pair.mdat.Data, sampleOffset, buffer, 0L, sampleSize);
            
            // Timestamps come from the running totalTime, not from any time stored in the
            // fragment, so they start at 0.
            MediaBuffer<byte> outputFrame = new MediaBuffer<byte>((byte[])buffer, TimeSpan.FromSeconds(totalTime), TimeSpan.FromSeconds(totalTime + frameDuration));

            totalTime += frameDuration;
            return (MediaBuffer<byte>)outputFrame;
        }
        /// <summary>
        /// Predicate for the trex lookup: true when the box's TrackID equals this track's number.
        /// </summary>
        private bool SelectTrex(TrackExtendsBox a)
        {
            return (long)(ulong)a.TrackID == TrackNumber;
        }
    }
}
