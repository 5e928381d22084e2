/*
 * Counts the packets and bytes sent for one source and turns them into an RTCP compound packet: a
 * sender report followed by an SDES chunk. Update is called for each outgoing packet, and
 * GenerateSenderReport then reads the counters, the last SSRC and the last RTP timestamp.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtp
{
    /// <summary>
    /// Per-source send counters, used to build an RTCP sender report.
    /// </summary>
    public class ParticipantSenderInformation
    {
        public long ByteCount;
        public long PacketCount;
        public int RecentTimestamp;
        public int Ssrc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(RtpPacket packet)
        {
            PacketCount++;
            ByteCount += packet.DataSize;
            // Each packet overwrites the SSRC, so the report carries the SSRC of the last packet.
            Ssrc = packet.Ssrc;
            RecentTimestamp = packet.Timestamp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtcpCompoundPacket GenerateSenderReport()
        {
            var compound = new RtcpCompoundPacket();
            // The long counters are cast to uint, so only their low 32 bits are kept in the
            // default unchecked context. The last RTP timestamp is paired with the wall time at
            // generation, not the packet's send time.
            var senderReport = new RtcpSenderReport
            {
                OctetCount = (uint) ByteCount,
                PacketCount = (uint) PacketCount,
                NtpTime = new NtpSyncTime(DateTime.UtcNow),
                RtpTimestamp = RecentTimestamp,
                Ssrc = Ssrc
            };
            compound.AddPacket(senderReport);
            var sdes = new RtcpSourceDescription();
            // A sender report is followed by an SDES packet, so the compound packet carries both.
            sdes.AddChunk().Ssrc = (uint) Ssrc;
            compound.AddPacket(sdes);

            return compound;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParticipantSenderInformation()
        {
        }
    }
}
