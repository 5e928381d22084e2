using System;
using System.Collections.Generic;

namespace GarriTor.Rtp
{
    /// <summary>
    /// RTCP receiver report, PT=201 (RFC 3550, 6.4.2).
    /// </summary>
    public class RtcpReceiverReport : RtcpPacket
    {
        public readonly List<RtcpReportBlock> ReportBlocks = new List<RtcpReportBlock>();

        public uint Ssrc;

        public RtcpReceiverReport()
        {
            PacketType = RtcpType.ReceiverReport;
        }

        public override int Size => 8 + ReportBlocks.Count * RtcpReportBlock.Size;

        public override void ToByteArray(byte[] buffer, ref uint offset)
        {
            WriteHeader(buffer, ref offset, ReportBlocks.Count);
            SetUInt(buffer, ref offset, Ssrc);
            foreach (var block in ReportBlocks)
                block.ToByteArray(buffer, ref offset);
        }

        public override void ParseData(byte[] buffer, ref uint offset)
        {
            int count = ReadHeader(buffer, ref offset, out uint end);
            if (offset + 4 + count * RtcpReportBlock.Size > end)
                throw new ArgumentException("RTCP RR packet is shorter than its report count requires.", nameof(buffer));
            Ssrc = GetUint(buffer, ref offset);
            ReportBlocks.Clear();
            for (int i = 0; i < count; i++)
            {
                var block = new RtcpReportBlock();
                block.ParseData(buffer, ref offset);
                ReportBlocks.Add(block);
            }
            offset = end;
        }

        public override string ToString()
        {
            return base.ToString() + string.Format("SSRC: {0}\r\n", Ssrc) + string.Concat(ReportBlocks);
        }
    }
}
