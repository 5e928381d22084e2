/*
 * Distributes RTP packets to a list of participants and counts the packets and bytes sent. Sending
 * a frame drains it one packet at a time through the single-packet Send, which updates the
 * counters and passes the packet to each participant. Add, Remove and Send all lock on the sender,
 * so the list does not change while a packet is going out.
 */
#region using

using System;
using System.Collections.Generic;

#endregion using

namespace GarriTor.Rtp
{
    public class RTPSender
    {
        private RTPSenderStatistics statistics;
        private List<IRTPParticipant> participants;
        private GarriTor.Rtsp.Extensions.SubStream.IdentityHolder source;
        /// <summary>
        /// The getter and setter read and write the holder, so source must exist before UId is
        /// used.
        /// </summary>
        public System.Guid UId { get { return this.source.Identifier; } internal set { this.source.Identifier = value; } }

        public RTPSender()
        {
            source = new GarriTor.Rtsp.Extensions.SubStream.IdentityHolder();
            statistics = new RTPSenderStatistics();
            participants = new List<IRTPParticipant>();
            // This runs after source is created; setting UId any earlier would dereference a null
            // holder.
            UId = Guid.NewGuid();
        }

        public void Add(IRTPParticipant participant)
        {
            lock (this)
            {
                this.participants.Add(participant);
            }
        }

        public bool Remove(IRTPParticipant participant)
        {
            if (participant == null)
            { return false; }
            return Remove(participant.SSRC);
        }

        public bool Remove(uint SSRC)
        {
            bool remove = false;
            lock (this)
            {
                foreach (var participant in participants)
                    if (participant.SSRC == SSRC)
                    {
                        // Only the first participant with this SSRC is removed; the break leaves
                        // the loop before the list's changed enumerator is advanced again.
                        this.participants.Remove(participant as IRTPParticipant);
                        remove = true;
                        break;
                    }
            }
            return remove;
        }

        public void Send(RTPPacket packet)
        {
            if (packet == null)
            { return; }
            lock (this)
            {
                // Bytes are counted once per packet, however many participants there are; a
                // 12-byte header with 100 data bytes adds 112.
                this.statistics.RtpBytesSent += packet.HeaderSize + packet.DataSize;
                this.statistics.RtpPacketsSent++;
                foreach (var participant in participants)
                    participant.Send(packet);
            }
        }

        public void Send(RTPFrame frame)
        {
            if (frame == null || frame.PacketCount == 0)
            { return; }
            lock (this)
            {
                // The lock is re-entrant, so the nested Send calls can take it again. The loop
                // ends only when PacketCount reaches zero.
                while (frame.PacketCount > 0)
                    Send(frame.GetNextPacket() as RTPPacket);
            }
        }
    }

    public class RTPSessionStatistics
    {
        public long RtpPacketReceived { get { return this.statistics.rtpPacketReceived; } internal set { this.statistics.rtpPacketReceived = value; } }
        public long RtpBytesReceived { get { return this.statistics.rtpBytesReceived; } internal set { this.statistics.rtpBytesReceived = value; } }
        public long RtcpPacketReceived { get { return this.statistics.rtcpPacketReceived; } internal set { this.statistics.rtcpPacketReceived = value; } }
        public long RtcpBytesReceived { get { return this.statistics.rtcpBytesReceived; } internal set { this.statistics.rtcpBytesReceived = value; } }
        public long RtpPacketsSent { get { return this.statistics.RtpPacketsSent; } internal set { this.statistics.RtpPacketsSent = value; } }
        /// <summary>
        /// Unlike the other counters, this one is kept in a field of its own rather than in the
        /// shared counters object.
        /// </summary>
        public long RtpBytesSent { get { return this.RtpBytesSentField; } internal set { this.RtpBytesSentField = value; } }
        private Int64 RtpBytesSentField;
        private GarriTor.Rtsp.Extensions.SubStreamConfiguration.SubStreamCounters statistics;
    }
}
