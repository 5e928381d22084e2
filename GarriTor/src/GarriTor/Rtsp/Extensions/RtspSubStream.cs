/*
 * Represents one media track of an RTSP session and drives its playback through the parent
 * session. Setup, Play, Pause and Seek each pass a one-element list holding this instance to the
 * session's batch methods. Play, Pause and Seek record the outcome in State and set Error on
 * failure. The constructor subscribes to the session's request and disconnect events, so an
 * end-of-stream announce for this track and a session disconnect become this object's own events.
 * Interleaved data slices go to OnInterleaveData subscribers, who can parse them with
 * CreateRtpFromSlice or CreateRtcpFromSlice.
 */
using GarriTor.Network;
using GarriTor.Rtp;using GarriTor.Helpers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp.Extensions
{
    public class RtspSubStream
    {
        internal enum RtspSubStreamState
        {
            Uninitialized,
            Stop,
            Play,
            Pause,
            Error
        }

        /// <summary>
        /// Holds only this instance, so the session's list-based methods act on this substream
        /// alone.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<RtspSubStream> containedSubStream;
        /// <summary>
        /// Keeps the sequence state used by CreateRtpFromSlice, so it has to persist across all
        /// packets of the track.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ExtendedSequenceNumber extendedSequence;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object lockObject;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly RtspSession parentSession;

        public SubStreamConfiguration Configuration;

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal RtspSubStreamState State;

        public RtspTrackInfo RtspTrackInfo;
        public bool UseSubStream;
        public bool HasDisconnectIndication;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspSubStream(RtspSession parentSession, RtspTrackInfo rtspTrackInfo)
        {
            extendedSequence = new ExtendedSequenceNumber();
            lockObject = new object();
            Configuration = new SubStreamConfiguration();
            State = RtspSubStreamState.Uninitialized;

            this.RtspTrackInfo = rtspTrackInfo;
            this.parentSession = parentSession;
            // Every request the session receives reaches OnRequestReceiver, which then filters by
            // track URL.
            this.parentSession.OnRequestReceived += OnRequestReceiver;
            this.parentSession.DisconnectOccured += UpStreamSessionDisconnect;
            containedSubStream = new List<RtspSubStream> {this};
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpStreamSessionDisconnect(object sender, TransportOperationCompleteEventArgs e)
        {
            // The flag is set before the event is raised, so handlers already read
            // HasDisconnectIndication as true.
            HasDisconnectIndication = true;
            OnDisconnectOccured(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRequestReceiver(object sender, RtspRequest request, ref RtspResponse proposedResponse)
        {
            // Requests for other tracks are ignored. The match is exact string equality of the two
            // URLs, so any difference in case or trailing characters counts as a mismatch.
            if (request.RequestLine.RequestUrl.ToString() != RtspTrackInfo.TrackUrl.ToString())
                return;

            if (request.MethodInfo.MethodType == MethodType.Announce)
            {
                var eventTypeHeader = request.FindHeader(HeaderType.EventType);
                // Only an announce whose EventType header has upper-cased content containing the
                // table string raises end of stream; any other announce is ignored.
                if ((eventTypeHeader != null) && ((EventType)eventTypeHeader).Content.ToUpper().Contains(StringTable.Get(35404)))
                    OnEndOfStreamIndication?.Invoke(this, 0);

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Play()
        {
            // From Pause the session resumes instead of starting playback, and RTP-Info is not
            // read again, so the initial timestamp from the first Play is kept.
            if (State == RtspSubStreamState.Pause)
            {
                if (parentSession.ResumeSubStreams(containedSubStream))
                {
                    State = RtspSubStreamState.Play;
                    return true;
                }
            }
            else
            {
                lock (lockObject)
                {
                    if (parentSession.PlaySubStreams(containedSubStream))
                    {
                        if (RtspTrackInfo.InfoHeader != null)
                        {
                            // Scans RTP-Info for this track's URL and stores its RtpTime as the
                            // initial timestamp; if several entries match, the last one wins.
                            foreach (var rtpInfoStreamUrl in RtspTrackInfo.InfoHeader.Tracks)
                            {
                                var url = rtpInfoStreamUrl.Url.ToString();
                                var trackUrl = RtspTrackInfo.TrackUrl.ToString();
                                if (url == trackUrl)
                                {
                                    Configuration.RtpInfoInitialTimestamp = (uint)rtpInfoStreamUrl.RtpTime;
                                    Configuration.RtpInfoInitialTimestampPresent = true;
                                }
                            }
                        }

                        State = RtspSubStreamState.Play;
                        return true;
                    }
                }

            }
            // Reached whenever the session call fails in either branch, including a failed resume.
            State = RtspSubStreamState.Error;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Pause()
        {
            if (parentSession.PauseSubStreams(containedSubStream))
            {
                State = RtspSubStreamState.Pause;
                return true;
            }
            State = RtspSubStreamState.Error;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Seek(RangeParameters rangeParameters)
        {
            // A seek always pauses first. If the pause fails, the seek is not sent; after a
            // successful seek the substream stays paused.
            if (parentSession.PauseSubStreams(containedSubStream))
            {
                State = RtspSubStreamState.Pause;
                if (parentSession.SeekSubStreams(containedSubStream, rangeParameters))
                {
                    State = RtspSubStreamState.Pause;
                    return true;
                }
            }
            State = RtspSubStreamState.Error;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Setup(int rtpMediaPort, DeliveryMethod method)
        {
            switch (method)
            {
                case DeliveryMethod.Unicast:
                    return parentSession.SetupUdpUnicastSubStreams(containedSubStream, rtpMediaPort);

                case DeliveryMethod.Multicast:
                    return parentSession.SetupUdpMulticastSubStreams(containedSubStream, rtpMediaPort);

                case DeliveryMethod.TcpInterleave:
                    return parentSession.SetupTcpInterleaveSubStreams(containedSubStream);

                // HTTP tunnelling uses the same interleaved setup as TCP.
                case DeliveryMethod.RtspOverHttp:
                    return parentSession.SetupTcpInterleaveSubStreams(containedSubStream);


            }

            // Setup never changes State; an unrecognised delivery method simply returns false.
            return false;
        }

        public event OnSubStreamInterleaveData OnInterleaveData;
        public event OnSubStreamEndOfStreamIndication OnEndOfStreamIndication;
        public event EventHandler<TransportOperationCompleteEventArgs> DisconnectOccured;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSlice(InterleaveSlice slice)
        {
            // Does nothing when no handler is attached.
            OnInterleaveData?.Invoke(this, slice);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtpPacket CreateRtpFromSlice(InterleaveSlice slice)
        {
            var rtpPacket = new RtpPacket(slice.Buffer);
            // The parsed number is cut to 16 bits and run through extendedSequence, and the result
            // replaces the packet's sequence number.
            rtpPacket.SequenceNumber = extendedSequence.GetNextSequenceNumber((ushort) rtpPacket.SequenceNumber);
            return rtpPacket;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtcpCompoundPacket CreateRtcpFromSlice(InterleaveSlice slice)
        {
            var rtcpPacket = new RtcpCompoundPacket();
            // Parsing starts at the beginning of the slice buffer, and the index that ParseData
            // advances is discarded.
            uint index = 0;
            rtcpPacket.ParseData(slice.Buffer, ref index);
            return rtcpPacket;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnDisconnectOccured(TransportOperationCompleteEventArgs e)
        {
            DisconnectOccured?.Invoke(this, e);
        }
    }
}
