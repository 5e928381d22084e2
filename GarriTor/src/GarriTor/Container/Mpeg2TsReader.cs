/*
 * Demultiplexes an MPEG-2 transport stream into H.264 video and AAC audio tracks. Init parses
 * transport packets until the PAT is complete, then until as many streams as the first PMT lists
 * have buffered frames. CreateTracks then builds one TsTrackInfo per supported stream and derives
 * its decoder setup from that stream's first frame. Each TransportPacket constructor reads one
 * packet from the shared BitStreamReader and files its data into the shared Mpeg2TsReaderStruct,
 * whose ReadyFrames lists per stream descriptor feed GetNextFrame. Packets of every stream are
 * read on any track's call, so frames of other tracks accumulate in ReadyFrames until those tracks
 * are asked for.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using GarriTor.Container.MP4;
using GarriTor.Container.Mpeg2Ts;
using GarriTor.Decoder;
using GarriTor.Helpers;

namespace GarriTor.Container
{
    public class Mpeg2TsReader : IReader, IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly H264Transform _h264Transform;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly Mpeg2TsReaderStruct _tsStruct;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private AacTransform _aacTransform;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BitStreamReader _inputBitStream;

        /// <summary>
        /// Start time in seconds of the last H.264 frame returned; AAC frames do not update it, so
        /// Position follows the video track only.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double _recentPts;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly List<TrackInfo> _tracks;

        /// <summary>
        /// Set only by Init(string); Dispose closes it, while a stream passed to Init(Stream) is
        /// left to its caller.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Stream _fileStream;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Mpeg2TsReader()
        {
            _h264Transform = new H264Transform();
            _tsStruct = new Mpeg2TsReaderStruct();
            _aacTransform = new AacTransform();
            _tracks = new List<TrackInfo>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MediaBuffer<byte> GetNextFrame(TrackInfo track)
        {
            // Reads one transport packet per call, which may or may not complete a frame. Once the
            // input has run out, the PES packet still gathered for the track is complete.
            Precondition.Evaluate(track != null, "Track is null");
            // The cast assumes the track came from Tracks, which holds only TsTrackInfo objects.
            var sd = (track as TsTrackInfo).Descriptor;
            if (_inputBitStream.DataLength > 0)
            {
                // While input remains, each call reads exactly one packet, which may belong to any
                // stream.
                ReadNextTransportPacket();
            }
            if (_inputBitStream.DataLength <= 0 && sd.PesPackets.Count > 0)
            {
                TransportPacket.CompleteFrame(_tsStruct, sd);
            }

            Precondition.Evaluate(_tsStruct.ReadyFrames.ContainsKey((track as TsTrackInfo).Descriptor), "track.SourceMaterialId");

            var rf = _tsStruct.ReadyFrames[(track as TsTrackInfo).Descriptor];

            // A frame is handed out once the next one has arrived, because its end time is taken
            // from the next frame's start time; at the end of the input the last frame goes alone
            // and ends at its own start.
            if (rf.Count < 2 && _inputBitStream.DataLength > 0 || rf.Count == 0)
            {
                return null;
            }

            // Example: with frames A and B buffered and input left, A is returned with EndTime set
            // to B's StartTime and B stays. With the input gone and only C left, C is returned
            // with EndTime equal to its own StartTime. The test above groups as (fewer than two
            // and input left) or none at all.
            var mb = rf.First();
            rf.RemoveAt(0);
            mb.EndTime = rf.Count > 0 ? rf.First().StartTime : mb.StartTime;

            if (track.Codec == Codec.H264)
            {
                // Only the first entry of FrameData is returned; if the transform yields none,
                // control falls through and null is returned, as for any other codec.
                var package = _h264Transform.TransformNal(mb);

                if (package.FrameData.Count > 0)
                {
                    var frame = package.FrameData.First();
                    _recentPts = frame.StartTime.TotalSeconds;

                    return frame;
                }
            }

            if (track.Codec == Codec.Aac)
            {
                // AAC frames are returned as buffered, without any transform.
                return mb;
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackStatus GetTrackStatus(TrackInfo trackInfo)
        {
            // Init must run first; _inputBitStream is null until then. A track ends once the input
            // has run out and its frames have all been handed out.
            var sd = (trackInfo as TsTrackInfo).Descriptor;
            // The indexer finds the key for any track from Tracks, since CreateTracks adds a track
            // only when its descriptor has a ReadyFrames entry.
            if (_inputBitStream.DataLength <= 0 && sd.PesPackets.Count == 0 && _tsStruct.ReadyFrames[sd].Count == 0)
            {
                return TrackStatus.StreamEnd;
            }

            return TrackStatus.Ok;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Init(string fileName)
        {
            // Opened read-only; the reader keeps the stream so Dispose can close it.
            _fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            return Init(_fileStream);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Init(Stream inputStream)
        {
            _inputBitStream = new BitStreamReader(inputStream);

            // Each TransportPacket construction consumes one packet and updates _tsStruct; the
            // loop also stops if the input ends first.
            while (_inputBitStream.DataLength > 0 && !_tsStruct.PatFullyParsed)
            {
                new TransportPacket(_inputBitStream, _tsStruct);
            }

            // Only the first PMT is used; its descriptor count is how many streams must have
            // buffered frames before tracks are built.
            int pmtElements = _tsStruct.pmt.First().pms.Descriptors.Count;

            // A stream whose frames never appear before the input ends gets no ReadyFrames entry,
            // and CreateTracks skips it.
            while (_inputBitStream.DataLength > 0 && _tsStruct.ReadyFrames.Count < pmtElements)
            {
                new TransportPacket(_inputBitStream, _tsStruct);
            }

            CreateTracks();

            // True is returned whatever was found, so Tracks may be empty.
            return true;
        }

        public TimeSpan Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TimeSpan.FromSeconds(_recentPts); }

            // Seeking is not supported; the value is only read back from the last H.264 frame.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { throw new NotSupportedException(); }
        }

        public List<TrackInfo> Tracks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tracks; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            if (_fileStream != null)
            {
                _fileStream.Dispose();
                _fileStream = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private TransportPacket ReadNextTransportPacket()
        {
            return new TransportPacket(_inputBitStream, _tsStruct);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateTracks()
        {
            foreach (var desc in _tsStruct.pmt.First().pms.Descriptors)
            {
                // Stream types not matched below keep Unknown and produce no track, because only
                // the AAC and H.264 branches add one.
                var codec = Codec.Unknown;
                var content = MediaContentType.Unknown;

                switch (desc.StreamType)
                {
                    case TsStreamType.ISO_IEC_13818_7_AUDIO:
                    case TsStreamType.ISO_IEC_14496_3_AUDIO:
                        {
                            codec = Codec.Aac;
                            content = MediaContentType.Audio;

                            break;
                        }

                    case TsStreamType.ITU_T_H264:
                        {
                            codec = Codec.H264;
                            content = MediaContentType.Video;

                            break;
                        }
                }

                // The elementary PID serves as both track number and packet id.
                var trackInfo = new TsTrackInfo(content)
                {
                    Codec = codec,
                    TrackNumber = (int)desc.ElementaryPid,
                    PacketId = desc.ElementaryPid,
                    Descriptor = desc
                };

                // Frames are matched by the stream's own descriptor; a stream with no buffered
                // frame gets no track.
                if (!_tsStruct.ReadyFrames.TryGetValue(desc, out var frames))
                {
                    continue;
                }

                if (codec == Codec.Aac)
                {
                    var ai = trackInfo.Media as AudioTrackDescriptor;

                    var at = new AacTransform();
                    // Reads the channel configuration, sample rate and decoder-specific bytes from
                    // the first buffered frame; First does not remove that frame from ReadyFrames,
                    // so GetNextFrame still delivers it.
                    var package = at.TransformAdts(frames.First(), true);

                    ai.Channels = package.ChannelConfig;
                    ai.SampleFrequency = package.SampleFrequency;
                    ai.DecoderSpecificData = new DecoderSpecificData(package.DecSpec);

                    Tracks.Add(trackInfo);
                }

                if (codec == Codec.H264)
                {
                    var vi = trackInfo.Media as VideoTrackDescriptor;

                    var h264Transform = new H264Transform();
                    // Splits the first buffered frame into NAL units, and each SPS and PPS found
                    // there goes into the configuration record; if that frame has none, the record
                    // stays without them.
                    var nals = h264Transform.ExtractNals(frames.First().Buffer, false);

                    var record = new AVCDecoderConfigurationRecord();

                    foreach (var nal in nals)
                    {
                        if (nal.NalType == H264NalType.Sps)
                        {
                            record.AddSps(nal.Payload.Buffer.ExtractArray());
                        }

                        if (nal.NalType == H264NalType.Pps)
                        {
                            record.AddPps(nal.Payload.Buffer.ExtractArray());
                        }
                    }

                    vi.DecoderSpecificData = new H264DecoderSpecificData(record);

                    Tracks.Add(trackInfo);
                }
            }
        }
    }
}
