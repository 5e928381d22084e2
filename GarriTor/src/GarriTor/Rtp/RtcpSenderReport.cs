using System;
using System.Collections.Generic;

namespace GarriTor.Rtp
{
    /// <summary>
    /// RTCP sender report, PT=200 (RFC 3550, 6.4.1).
    /// </summary>
    public class RtcpSenderReport : RtcpPacket
    {
        public readonly List<RtcpReportBlock> ReportBlocks = new List<RtcpReportBlock>();

        public int Ssrc;

        public NtpSyncTime NtpTime;

        public int RtpTimestamp;

        public uint PacketCount;

        public uint OctetCount;

        /// <summary>
        /// When this report was made or received (UTC); the base of a receiver's DLSR.
        /// </summary>
        public DateTime CreationTime = DateTime.UtcNow;

        public RtcpSenderReport()
        {
            PacketType = RtcpType.SenderReport;
            NtpTime = new NtpSyncTime(CreationTime);
        }

        public override int Size => 28 + ReportBlocks.Count * RtcpReportBlock.Size;

        public override void ToByteArray(byte[] buffer, ref uint offset)
        {
            WriteHeader(buffer, ref offset, ReportBlocks.Count);
            SetUInt(buffer, ref offset, (uint)Ssrc);
            SetUInt(buffer, ref offset, NtpTime.Msw);
            SetUInt(buffer, ref offset, NtpTime.Lsw);
            SetUInt(buffer, ref offset, (uint)RtpTimestamp);
            SetUInt(buffer, ref offset, PacketCount);
            SetUInt(buffer, ref offset, OctetCount);
            foreach (var block in ReportBlocks)
                block.ToByteArray(buffer, ref offset);
        }

        public override void ParseData(byte[] buffer, ref uint offset)
        {
            int count = ReadHeader(buffer, ref offset, out uint end);
            if (offset + 24 + count * RtcpReportBlock.Size > end)
                throw new ArgumentException("RTCP SR packet is shorter than its report count requires.", nameof(buffer));
            Ssrc = (int)GetUint(buffer, ref offset);
            uint msw = GetUint(buffer, ref offset);
            NtpTime = new NtpSyncTime(msw, GetUint(buffer, ref offset));
            RtpTimestamp = (int)GetUint(buffer, ref offset);
            PacketCount = GetUint(buffer, ref offset);
            OctetCount = GetUint(buffer, ref offset);
            ReportBlocks.Clear();
            for (int i = 0; i < count; i++)
            {
                var block = new RtcpReportBlock();
                block.ParseData(buffer, ref offset);
                ReportBlocks.Add(block);
            }
            // Profile-specific extensions after the blocks are skipped.
            offset = end;
        }

        public override string ToString()
        {
            return base.ToString() + string.Format("SSRC: {0}\r\nNTP: {1}\r\nRTP timestamp: {2}\r\nPackets: {3}, octets: {4}\r\n", Ssrc, NtpTime, RtpTimestamp, PacketCount, OctetCount)
                + string.Concat(ReportBlocks);
        }
    }
}
