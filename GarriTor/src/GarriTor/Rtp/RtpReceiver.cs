/*
 * Collects incoming RTP and RTCP packets from a set of participants and re-raises them as this
 * receiver's own two events, counting packets and bytes along the way. Add subscribes the
 * receiver's handlers to a participant's receive events, and Remove detaches them again. Both
 * handlers take lock(this), update the counters and raise the event while still holding that lock,
 * so subscribers run inside it. Remove(IRtpParticipant) only forwards to Remove(int), so removal
 * goes by Ssrc.
 */
using System;
using System.Collections.Generic;

namespace GarriTor.Rtp
{
    public class RtpReceiver
    {
        /// <summary>
        /// Guarded by lock(this) in every method that reads or changes it.
        /// </summary>
        private readonly List<IRtpParticipant> participants;
        private readonly RtpReceiverStatistics statistics;

        public event EventHandler<RtpPacketEventArgs> RtpPacketReceived;
        public event EventHandler<RtcpPacketEventArgs> RtcpPacketReceived;

        public RtpReceiver()
        {
            participants = new List<IRtpParticipant>();
            statistics = new RtpReceiverStatistics();

            UId = Guid.NewGuid();
        }

        public Guid UId { get; internal set; }

        public void Add(IRtpParticipant participant)
        {
            lock (this)
            {
                // Adding the same participant twice subscribes both handlers twice, so each of its
                // packets is counted and raised twice.
                participant.RtpReceive += ParticipantOnRtpReceive;
                participant.RtcpReceive += ParticipantRtcpReceive;
                participants.Add(participant);
            }
        }

        private void ParticipantRtcpReceive(object sender, RtcpPacketEventArgs e)
        {
            lock (this)
            {
                statistics.RtcpBytesReceived += e.RawPacket.Count;
                statistics.RtcpPacketReceived++;
                // The event fires inside the lock, so a subscriber that calls Add or Remove on the
                // same thread re-enters the monitor rather than blocking.
                OnRtcpPacketReceived(e);
            }
        }

        private void ParticipantOnRtpReceive(object sender, RtpPacketEventArgs rtpPacketEventArgs)
        {
            lock (this)
            {
                statistics.RtpBytesReceived += rtpPacketEventArgs.RawPacket.Count;
                statistics.RtpPacketReceived++;
                OnRtpPacketReceived(rtpPacketEventArgs);
            }
        }

        public bool Remove(IRtpParticipant participant)
        {
            // A null participant returns false without locking; otherwise any participant sharing
            // this Ssrc may be removed, not necessarily the same instance.
            return participant != null && Remove(participant.Ssrc);
        }

        public bool Remove(int ssrc)
        {
            lock (this)
            {
                foreach (var participant in participants)
                {
                    if (participant.Ssrc == ssrc)
                    {
                        participant.RtcpReceive -= ParticipantRtcpReceive;
                        participant.RtpReceive -= ParticipantOnRtpReceive;
                        // Changing the list inside foreach is only survivable because the method
                        // returns at once; continuing the loop would throw
                        // InvalidOperationException.
                        participants.Remove(participant);
                        return true;
                    }
                }
            }

            return false;
        }

        protected virtual void OnRtpPacketReceived(RtpPacketEventArgs e)
        {
            RtpPacketReceived?.Invoke(this, e);
        }

        protected virtual void OnRtcpPacketReceived(RtcpPacketEventArgs e)
        {
            RtcpPacketReceived?.Invoke(this, e);
        }
    }
}
