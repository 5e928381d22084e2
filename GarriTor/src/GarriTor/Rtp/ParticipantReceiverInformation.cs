/*
 * Accumulates what a receiver knows about one remote RTP source and turns it into an RTCP receiver
 * report. Update(RtpPacket) counts packets and payload bytes, feeds the jitter estimator, and
 * records the source SSRC and highest sequence number. Update(RtcpCompoundPacket) keeps the latest
 * sender report from that source. GenerateReceiverReport reads this state into a single report
 * block, and its LSR and DLSR fields are only filled after a sender report has arrived.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using GarriTor.Rtp.Jitter;

namespace GarriTor.Rtp
{
    public class ParticipantReceiverInformation
    {
        public long ByteCount;
        public uint ExtendedSequence;
        /// <summary>
        /// Created in the constructor, fed every packet, and read as CurrentJitter when a report is
        /// built.
        /// </summary>
        public InterArrivalJitter InterArrivalJitter;
        public long PacketCount;
        /// <summary>
        /// Null until a compound packet with a sender report arrives; each later report replaces
        /// it.
        /// </summary>
        public RtcpSenderReport RecentSenderReport;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ssrc;

        public int Ssrc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ssrc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ssrc = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(RtpPacket packet)
        {
            PacketCount++;
            ByteCount += packet.DataSize;
            InterArrivalJitter.Calculate(packet);
            // Overwritten on every packet, so the block reports the SSRC of the most recent
            // packet.
            Ssrc = packet.Ssrc;
            // The highest (extended) sequence number seen, so a late packet does not lower it.
            ExtendedSequence = Math.Max(ExtendedSequence, packet.SequenceNumber);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(RtcpCompoundPacket compound)
        {
            // A compound packet without a sender report leaves the previously stored one in place.
            if (compound.Contains(RtcpType.SenderReport))
            {
                RecentSenderReport = compound.Find(RtcpType.SenderReport) as RtcpSenderReport;
            }
        }

        /// <summary>
        /// Builds a receiver report about the source <see cref="Ssrc" />, sent by
        /// <paramref name="ssrc" />, the receiving participant's own SSRC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtcpCompoundPacket GenerateReceiverReport(int ssrc)
        {
            var compound = new RtcpCompoundPacket();
            var receiverReport = new RtcpReceiverReport
            {
                Ssrc = (uint) ssrc
            };

            // The loss fields stay zero; only the sequence number, jitter and source SSRC come
            // from gathered state, and the jitter is truncated to an integer.
            var block = new RtcpReportBlock
            {
                CumulativePacketLost = 0,
                FractionLost = 0,
                DelayLastSr = 0,
                ExtendedHighestSequenceNumberReceived = ExtendedSequence,
                InterArrivalJitter = (uint) InterArrivalJitter.CurrentJitter,
                Ssrc = Ssrc
            };

            if (RecentSenderReport != null)
            {
                // LSR is the middle 32 bits of the sender report's NTP timestamp.
                block.LastSrTimestamp = (int) RecentSenderReport.NtpTime.AsMiddle32;
                // DLSR counts time since the stored report object was created, in units of 1/65536
                // s, so a 0.5 s delay gives 32768.
                var delay = DateTime.UtcNow.Subtract(RecentSenderReport.CreationTime);
                block.DelayLastSr = (uint) (delay.TotalSeconds*65536);
            }

            // The report always carries exactly one block, describing this single source.
            receiverReport.ReportBlocks.Add(block);
            compound.AddPacket(receiverReport);

            return compound;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParticipantReceiverInformation()
        {
            InterArrivalJitter = new InterArrivalJitter();
        }
    }
}
