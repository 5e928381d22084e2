using System;
using System.Collections.Generic;
using GarriTor.Network;
using GarriTor.Rtp;
using Support;

namespace GarriTor.Rtsp.Extensions
{
    /// <summary>
    /// SubStream encapsulates a specific RTP Track within a Rtsp Stream
    /// </summary>
    public class SubStream : IVcr
    {
        #region Publics
        /// <summary>
        /// Set true has a disconnect indication been received
        /// </summary>
        public bool HasDisconnectIndication = false;

        public SubStreamConfiguration Configuration;
        public VcrStates State;
        public bool UseSubStream;
        public RtspTrackInfo TrackInfo;
        #endregion

        #region Privates
        private Dictionary<int, RTPFrame> frames = new Dictionary<int, RTPFrame>();
        private ExtendedSequenceNumber esn = new ExtendedSequenceNumber();
        private List<SubStream> streams;
        private RtspSession Parent = null;
        private IntervalCalculator reader = new IntervalCalculator();

        /// <summary>
        /// Triggered when an interleave slice is received
        /// </summary>
        public event OnSubStreamInterleaveData OnInterleaveData;

        /// <summary>
        /// Triggered when a frame has completed, that is all expected packets for
        /// this frame have been received.
        /// </summary>
        public event RTPFrame.FrameCompleteDelegation OnFrameComplete;

        /// <summary>
        /// Triggered when there is an end of stream indication on this substream
        /// </summary>
        public event OnSubStreamEndOfStreamIndication OnEndOfStreamIndication;
        /// <summary>
        /// Triggered when the parent RtspSession disconnects
        /// </summary>
        public event OnSubStreamDisconnect OnDisconnect;

        void Parent_OnDisconnect(object sender)
        {
            // The flag is set before the event is raised, so handlers already see
            // HasDisconnectIndication as true.
            this.HasDisconnectIndication = true;

            if (OnDisconnect != null)
                OnDisconnect(this);            
        }

        void Parent_OnRequestReceived(object sender, RTSPRequest request, ref RTSPResponse response)
        {
            Object event_type;
            // Only requests aimed at this track's URL are considered. End of stream announcements
            // for other tracks are ignored here.
            if (Utilities.CompareString(request.RequestLine.RequestURL, TrackInfo.trackURL))
            {
                if (request.MethodType == MethodTypes.ANNOUNCE)
                {
                    event_type = request.FindHeader(HeaderTypes.EVENT_TYPE);
                    if (event_type != null)
                    {
                        if (Utilities.CompareString(ContentType.ToString(((EventType)event_type).Content), "endofstream"))
                        {
                            if (OnEndOfStreamIndication != null)
                            {
                                // The position reported is the timestamp of the last RTP packet
                                // seen on this track, or the reader's initial index if none has
                                // arrived.
                                OnEndOfStreamIndication(this, (uint)reader.Index);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Publics
        /// <summary>
        /// The SubStream Constructor
        /// </summary>
        /// <param name="Parent">The parent session object</param>
        /// <param name="ti">The track information</param>
        public SubStream(RtspSession Parent, RtspTrackInfo ti)
        {
            Configuration = new SubStreamConfiguration();
            State = VcrStates.Uninitialized;
            this.TrackInfo = ti;
            this.Parent = Parent;
            Parent.OnRequestReceived += new RtspRequestReceivedCallback(this.Parent_OnRequestReceived);
            Parent.OnDisconnect += new OnDisconnect(this.Parent_OnDisconnect);

            // The parent's session methods take a list of substreams, so this track passes a list
            // that holds only itself.
            streams = new List<SubStream>();
            streams.Add(this);

            // The playout buffer is built with the track's clock resolution, so timestamps are
            // interpreted in that clock's units.
            reader.Buffer = new PlayoutBuffer(ti.MediaCapability.ClockResolution);
        }

        /// <summary>
        /// The AddSlice function is used to as an entry point to feed
        /// RTP data from various sources, decoupling the SubStream from the
        /// underlying protocol.
        /// </summary>
        public void AddSlice(InterleaveSlice slice)
        {
            RTPPacket rtppacket;
            RTCPCompoundPacket packet;
            if (slice.SliceType == InterleaveContentType.Payload)
            {
                if (Configuration.MaintainJitter)
                {
                    if (slice.ChannelId == TrackInfo.ChannelId)
                    {
                        rtppacket = CreateRtpFromSlice(slice);
                        RTPRedundantPacketsManipulation(rtppacket);
                    }
                    else if (slice.ChannelId == TrackInfo.ChannelId + 1)
                    {
                        packet = new RTCPCompoundPacket();
                        uint offset = 0;
                        packet.ParseData(slice.Buffer, ref offset);
                        foreach (RTCPPacket p in packet.Packets)
                        {
                            if (p.PacketType == RTCPType.SR)
                            {
                                reader.Buffer.Update(p as RTCPSR);
                                // Only the first sender report in a compound packet updates the
                                // playout timing. Later reports in the same packet are ignored.
                                break;
                            }
                        }
                    }
                }
            }

            // This is raised for every slice, whatever its type or channel and whether or not
            // MaintainJitter is set. Jitter handling happens before it only as an extra step.
            if (OnInterleaveData != null)
            {
                OnInterleaveData(this, slice);
            }
        }

        /// <summary>
        /// Creates a RTPPacket derrived from the data in a RTPChannel
        /// </summary>
        public RTPPacket CreateRtpFromSlice(InterleaveSlice slice)
        {
            RTPPacket packet = new RTPPacket(slice.Buffer);
            // RTP carries a 16-bit sequence number, so it is extended here to keep ordering across
            // wraparound, for example past 65535 back to 0.
            packet.SequenceNumber = esn.GetNextSequenceNumber((ushort)packet.SequenceNumber);
            return packet;
        }

        /// <summary>
        /// Creates a RTCPCompoundPacket
        /// </summary>
        public RTCPCompoundPacket CreateRtcpFromSlice(InterleaveSlice slice)
        {
            RTCPCompoundPacket packet = new RTCPCompoundPacket();
            uint offset = 0;
            packet.ParseData(slice.Buffer, ref offset);
            return packet;
        }

        /// <summary>
        /// Play starts the track after setup, or resumes it when it is paused.
        /// </summary>
        public bool Play()
        {
            // A paused track is resumed instead of being played again.
            if (State == VcrStates.Pause)
            {
                if (Parent.ResumeSubStreams(streams))
                {
                    State = VcrStates.Play;
                    return true;
                }
            }
            else
            {
                // Holding the frames lock keeps jitter clearing and frame bookkeeping out while
                // the play request and RTP-Info handling run.
                lock (frames)
                {
                    if (Parent.PlaySubStreams(streams))
                    {
                        if (TrackInfo.MediaCapability.InfoHeader != null)
                        {
                            foreach (RTPInfoStreamURL t in TrackInfo.MediaCapability.InfoHeader.Tracks)
                            {
                                if (Utilities.CompareString(t.Url, TrackInfo.trackURL))
                                {
                                    // The RTP-Info rtptime for this track's URL is kept as the
                                    // initial timestamp. If several entries match, the last one
                                    // wins.
                                    Configuration.RtpInfoInitialTimestamp = (uint)t.RtpTime;
                                    Configuration.RtpInfoInitialTimestampPresent = true;
                                }
                            }
                        }

                        State = VcrStates.Play;
                        return true;
                    }
                }
            }

            State = VcrStates.Error;
            return false;
        }

        /// <summary>
        /// Pause can be called on any track to pause the stream.
        /// </summary>
        public bool Pause()
        {
            if (Parent.PauseSubStreams(streams))
            {
                State = VcrStates.Pause;
                return true;
            }

            State = VcrStates.Error;
            return false;
        }

        /// <summary>
        /// Seeks to the specified position in the stream
        /// </summary>
        /// <param name="Position"></param>
        public bool Seek(TimeSpan Position)
        {
            if (Parent.PauseSubStreams(streams))
            {
                // The stream is paused before seeking. After a successful seek the state stays
                // Pause, so Play must be called to resume.
                State = VcrStates.Pause;

                if (Parent.SeekSubStreams(streams, Position))
                {
                    return true;
                }
            }

            // A failed pause or a failed seek both leave the track in the Error state.
            State = VcrStates.Error;
            return false;
        }

        /// <summary>
        /// Setsup the current track for delivery
        /// </summary>
        /// <param name="mediaport">Specifies the base port for UDP delivery</param>
        /// <param name="Method">Specifies the Method of delivery</param>
        public bool Setup(int mediaport, DeliveryMethod Method)
        {
            switch (Method)
            {
                case DeliveryMethod.Unicast:
                    return Parent.SetupUdpUnicastSubStreams(streams, mediaport);
                case DeliveryMethod.Multicast:
                    return Parent.SetupUdpMulticastSubStreams(streams, mediaport);
                case DeliveryMethod.TcpInterleave:
                // HTTP tunnelled delivery uses the same interleaved setup as plain TCP interleave.
                case DeliveryMethod.RtspOverHttp:
                    return Parent.SetupTcpInterleaveSubStreams(streams);
                default:
                    // An unknown delivery method is rejected without contacting the parent
                    // session.
                    return false;
            }
        }
        #endregion

        #region Privates
        /// <summary>
        /// Adds a packet to the current frame if the packet belongs to it.  Otherwise a new
        /// frame is started with the packet, which is held until it is complete.
        /// </summary>
        /// <param name="packet"></param>
        private void RTPRedundantPacketsManipulation(RTPPacket packet)
        {
            RTPFrame frame;
            Configuration.TotalPacketsReceived++;
            // Index keeps the timestamp of the last packet received. It is reported as the
            // position of an end of stream indication.
            reader.Index = packet.Timestamp;

            if (reader.Frame != null)
            {
                // Packets that share an RTP timestamp belong to one frame. A packet with a
                // different timestamp starts a new frame, and the previous frame is no longer
                // appended to.
                if (reader.Frame.Timestamp == packet.Timestamp)
                {
                    reader.Frame.AddPacket(packet);
                    return;
                }
            }

            switch (TrackInfo.MediaCapability.Codec)
            {
                case Codec.H264:
                    var h264 = new H264Frame();
                    h264.HasDuplicateMarkers = false;
                    frame = h264;
                    break;
                default:
                    frame = new RTPFrame();
                    break;
            }

            // The handler is attached before the first packet is added, so a frame that completes
            // on that packet is still reported.
            frame.OnFrameComplete += new RTPFrame.FrameCompleteDelegation(Frame_OnFrameComplete);
            // Each new frame gets an expiry based on the configured minimum frame age.
            frame.SetExpiry(Configuration.MinimumFrameAge, 0);
            frame.AddPacket(packet);
            frame.PresentationTime = packet.PresentationTime;
            frame.RelativePresentationTime = packet.RelativePresentationTime;

            reader.Frame = frame;
            // A frame that is already complete is not stored. Otherwise it would stay in the
            // dictionary, because its removal in Frame_OnFrameComplete has already run.
            if (frame.FrameComplete)
            {
                return;
            }

            lock (frames)
            {
                // Frames are keyed by timestamp. A second frame with the same timestamp replaces
                // the earlier entry.
                frames[frame.Timestamp] = frame;
            }
        }

        /// <summary>
        /// Called when a frame is complete, removes from incomplete frame list and launches
        /// the event handler if one has been specified and the frame is not purgable.
        /// </summary>
        /// <param name="frame"></param>
        private void Frame_OnFrameComplete(Object frame)
        {
            lock (frames)
            {
                // Removing a timestamp that is not present does nothing. This covers frames that
                // were never stored or were already cleared.
                frames.Remove((frame as RTPFrame).Timestamp);
            }

            if (OnFrameComplete != null)
            {
                // Purgable frames are still removed from the pending list, but they are not
                // counted or reported.
                if (!(frame as RTPFrame).IsPurgable)
                {
                    Configuration.TotalFramesComplete++;
                    OnFrameComplete(frame);
                }
            }
        }

        /// <summary>
        /// ClearJitter will reset the jitter buffer to its initial state
        /// </summary>
        public void ClearJitter()
        {
            // Counters are reset along with the pending frames, so statistics restart from zero
            // after a clear.
            Configuration.TotalPacketsReceived = Configuration.TotalFramesComplete = 0;
            lock (frames)
            {
                foreach (RTPFrame f in frames.Values)
                {
                    // Marking pending frames purgable stops them from being reported if they
                    // complete after the clear, because completions of purgable frames are not
                    // raised.
                    f.IsPurgable = true;
                }
                frames.Clear();
            }
        }
        #endregion
    }
}
