/*
 * Fans outgoing packets out to every added participant, counting each packet once however many
 * participants receive it. Participants are only stored, with no event subscriptions, and are
 * removed by Ssrc. Send(RtpFrame) takes lock(this) and then sends each packet through
 * Send(RtpPacket), whose own lock(this) is re-entered on the same thread. As a result, the packets
 * of one frame are not interleaved with other sends on this instance.
 */
using System;
using System.Collections.Generic;

namespace GarriTor.Rtp
{
    public class RtpSender
    {
        private readonly List<IRtpParticipant> participants;
        private readonly RtpSenderStatistics statistics;

        public RtpSender()
        {
            participants = new List<IRtpParticipant>();
            statistics = new RtpSenderStatistics();

            UId = Guid.NewGuid();
        }

        public Guid UId { get; internal set; }

        public void Add(IRtpParticipant participant)
        {
            lock (this)
            {
                participants.Add(participant);
            }
        }

        public bool Remove(IRtpParticipant participant)
        {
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
                        participants.Remove(participant);
                        return true;
                    }
                }
            }

            return false;
        }

        public void Send(RtpPacket packet)
        {
            // A null packet is dropped before locking and is not counted.
            if (packet == null) return;

            lock (this)
            {
                // For example, a 12-byte header and a 160-byte payload add 172 bytes once, even
                // when there are three participants.
                statistics.RtpBytesSent += packet.HeaderSize + packet.DataSize;
                statistics.RtpPacketsSent++;

                foreach (var participant in participants)
                {
                    participant.Send(packet);
                }
            }
        }

        public void Send(RtpFrame frame)
        {
            if (frame == null) return;
            // An empty frame returns without taking the lock.
            if (frame.PacketCount == 0) return;

            lock (this)
            {
                // The loop ends only once PacketCount reaches zero, which relies on GetNextPacket
                // consuming packets from the frame.
                while (frame.PacketCount > 0)
                {
                    var packet = frame.GetNextPacket();
                    Send(packet);
                }
            }
        }
    }
}
