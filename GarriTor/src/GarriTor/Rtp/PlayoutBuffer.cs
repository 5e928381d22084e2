/*
 * Maps the RTP timestamps of incoming frames to wall-clock presentation times and to a
 * stream-relative playback position. Absolute time comes from a sync point pairing an RTP
 * timestamp with a DateTime, taken from an RTCP sender report or else from the first frame against
 * the local clock; each frame then advances the pair. The relative position is anchored by
 * RTP-Info from RTSP, or RTP-Info built from the first packet, and measures elapsed ticks divided
 * by clockResolution times Scale. SetPresentationTime computes absolute time before relative time,
 * because the relative step reads it, and holds the same lock that the sender-report and RTSP
 * updates take.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using GarriTor.Helpers;
using GarriTor.Rtsp;

namespace GarriTor.Rtp
{
    [DebuggerDisplay("IsSynchronized {IsSynchronized}, HasReceivedRtpInfo {HasReceivedRtpInfo}")]
    public class PlayoutBuffer
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly double clockResolution;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DateTime unixTimeOffset;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double nptPtsOffset;

        public PresentationBuffer PresentationBuffer;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int previousTimestamp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool rtpInfoIsNew;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool rtpInfoSpecified;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int rtpInfoTimeStamp;

        /// <summary>
        /// Playback rate factor applied to elapsed media time; 1 is normal speed.
        /// </summary>
        public double Scale;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime syncTime;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool syncTimeSpecified;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int syncTimeStamp;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isSynchronized;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool hasReceivedRtpInfo;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double playoutStartTime;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlayoutBuffer(double clockResolution)
        {
            unixTimeOffset = new DateTime(1970, 1, 1, 0, 0, 0);
            PresentationBuffer = new PresentationBuffer();
            Scale = 1;
            syncTime = DateTime.UtcNow;
            this.clockResolution = clockResolution;
            PlayoutStartTime = 0;
            HasReceivedRtpInfo = false;
            IsSynchronized = false;
        }

        public bool IsSynchronized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isSynchronized;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isSynchronized = value;
            }
        }

        public bool HasReceivedRtpInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hasReceivedRtpInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hasReceivedRtpInfo = value;
            }
        }

        /// <summary>
        /// Playback position in seconds at rtpInfoTimeStamp; relative times add elapsed media time
        /// to it.
        /// </summary>
        public double PlayoutStartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return playoutStartTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                playoutStartTime = value;
            }
        }

        /// <summary>
        /// Drops RTP-Info and synchronization so that the next RTP-Info or sender report re-anchors
        /// timing; syncTimeSpecified, syncTimeStamp and nptPtsOffset keep their values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            PlayoutStartTime = 0;
            HasReceivedRtpInfo = false;
            IsSynchronized = false;
            rtpInfoIsNew = false;
            rtpInfoSpecified = false;
            syncTime = DateTime.UtcNow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(RtcpSenderReport senderReport)
        {
            lock (this)
            {
                // Replaces the sync point with the sender's RTP and NTP pair, so later frames are
                // timed from the sender's clock rather than from local arrival.
                syncTimeStamp = senderReport.RtpTimestamp;
                syncTime = senderReport.NtpTime.AsDateTime;
                syncTimeSpecified = true;
                IsSynchronized = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(Url streamUrl, RtpInfo rtpInfo)
        {
            lock (this)
            {
                // A missing URL, missing RTP-Info, or no track matching the URL leaves the
                // existing anchor untouched.
                if (streamUrl == null || rtpInfo == null)
                {
                    return;
                }
                var info = rtpInfo.FindTrack(streamUrl);
                if (info == null)
                {
                    return;
                }
                rtpInfoTimeStamp = info.RtpTime;
                rtpInfoSpecified = true;
                rtpInfoIsNew = true;
                HasReceivedRtpInfo = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(int rtpInfoTimestamp, int rtpInfoSequenceNumber)
        {
            // Same effect as the RTP-Info overload, but without the track lookup or the lock; the
            // sequence number is accepted and not stored.
            rtpInfoTimeStamp = rtpInfoTimestamp;
            rtpInfoSpecified = true;
            rtpInfoIsNew = true;
            HasReceivedRtpInfo = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateFromInitialPacket(RtpPacket packet)
        {
            // Real RTP-Info always wins; RTP-Info is only built from the first packet when none
            // has arrived, so relative time starts at PlayoutStartTime.
            if (HasReceivedRtpInfo)
            {
                return;
            }
            var rtpInfo = new RtpInfo();
            var track = new RtpInfoStreamUrl
            {
                Url = new Url(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(36344)),
                RtpTime = packet.Timestamp,
                Sequence = packet.SequenceNumber
            };
            rtpInfo.Tracks.Add(track);
            Update(track.Url, rtpInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPresentationTime(RtpFrame frame)
        {
            lock (this)
            {
                frame.PresentationTime = CalculatePresentationTime(frame);
                frame.RelativePresentationTime = NormalizePresentationTime(frame);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeSpan NormalizePresentationTime(RtpFrame frame)
        {
            var datetime = frame.PresentationTime;
            if (!IsSynchronized)
            {
                if (!rtpInfoSpecified)
                {
                    return TimeSpan.FromSeconds(0);
                }
                // Before any sender report, the position is PlayoutStartTime plus elapsed media
                // time: 180000 ticks past the anchor at 90000 Hz and Scale 1 give PlayoutStartTime
                // + 2 s.
                var offset = (frame.Timestamp - rtpInfoTimeStamp)/clockResolution*Scale;
                return (PlayoutStartTime + offset).SecondsToTimeSpanAccurate();
            }
            // Once synchronized, the position follows the presentation DateTime, taken as seconds
            // since the Unix epoch.
            var epochSpan = datetime - unixTimeOffset;
            var epochSec = epochSpan.TotalSeconds;

            // On the first frame after new RTP-Info, this records the gap between the play
            // position and wall time times Scale. Later frames reuse that gap.
            if (rtpInfoIsNew)
            {
                var offset = (frame.Timestamp - rtpInfoTimeStamp)/clockResolution*Scale;
                var value = PlayoutStartTime + offset;
                nptPtsOffset = value - epochSec*Scale;
                rtpInfoIsNew = false;
                return value.SecondsToTimeSpanAccurate();
            }
            // Without an offset from fresh RTP-Info there is nothing to map the wall time onto, so
            // zero is returned.
            if (nptPtsOffset == 0)
            {
                return TimeSpan.FromSeconds(0);
            }
            // Example: with Scale 1, an offset of 10 - 1000 = -990 taken at epoch second 1000 maps
            // a frame at 1000.5 to 10.5 s.
            return (epochSec*Scale + nptPtsOffset).SecondsToTimeSpanAccurate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateTime CalculatePresentationTime(RtpFrame frame)
        {
            var currentTimestamp = frame.Timestamp;
            // No sender report yet: the first frame becomes the sync point at the current local
            // time.
            if (!syncTimeSpecified)
            {
                syncTimeSpecified = true;
                syncTimeStamp = currentTimestamp;
                syncTime = DateTime.UtcNow;
            }

            // Example: with clockResolution 90000, a frame 3000 ticks after the sync point lands
            // 1/30 s after syncTime.
            var diff = (currentTimestamp - syncTimeStamp)/clockResolution;
            var time = syncTime + diff.SecondsToTimeSpanAccurate();

            // Moving the sync point to this frame makes the next frame's difference relative to it
            // rather than to the original anchor.
            syncTimeStamp = currentTimestamp;
            syncTime = time;
            previousTimestamp = currentTimestamp;
            return time;
        }
    }
}
