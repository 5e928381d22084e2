/*
 * Writes and reads an RTCP receiver report: a 4-byte header, the reporter's SSRC, then one 24-byte
 * report block per entry in ReportBlocks. ToByteArray derives the count and length header fields
 * from ReportBlocks and has each block write itself after the SSRC. ParseData reads the header,
 * checks the declared block count against both the length field and the buffer size, then rebuilds
 * ReportBlocks in order. Both methods advance the caller's offset past the bytes they handle.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GarriTor.Rtp
{
    public class RTCPRR : RTCPPacket
    {
        public readonly List<RTCPReportBlock> ReportBlocks;

        byte _ReportsCount;
        uint _Length;
        uint _SSRC;

        public RTCPRR()
        {
            ReportBlocks = new List<RTCPReportBlock>();
            PacketType = RTCPType.RR;
            Version = VERSION;
            Padding = false;
        }

        public uint SSRC
        {
            get { return _SSRC; }
            set { _SSRC = value; }
        }

        public override void ToByteArray(byte[] buffer, ref uint offset)
        {
            //Header
            uint length_InWords = (uint)(4 + ReportBlocks.Count * 24) >> 2;
            // Only the low 5 bits of the block count fit beside the version and padding bits; for
            // example, Version 2 with two blocks gives 0x80 | 0x02 = 0x82.
            buffer[offset++] = (byte)((Version << 6) | (Padding ? (byte)0x20 : (byte)0) | (byte)(ReportBlocks.Count & 0x1F));
            buffer[offset++] = (byte)RTCPType.RR;
            // The length counts 32-bit words after the header word, so the SSRC plus the blocks;
            // for example, two blocks give (4 + 48) >> 2 = 13, written big-endian.
            buffer[offset++] = (byte)((length_InWords >> 8) & 0xFF);
            buffer[offset++] = (byte)(length_InWords & 0xFF);

            setUInt(buffer, ref offset, _SSRC);

            foreach (RTCPReportBlock reportBlock in ReportBlocks)
            {
                reportBlock.ToByteArray(buffer, ref offset);
            }

        }

        public override void ParseData(byte[] buffer, ref uint offset)
        {
            if (buffer == null)
                throw new ArgumentNullException("buffer");
            // Eight bytes is the smallest report: the header word plus the SSRC.
            if ((long)offset + 8 > buffer.Length)
                throw new ArgumentException("Buffer is too short for an RTCP RR packet.", "buffer");

            uint start = offset;
            Version = (uint)(buffer[offset] >> 6);
            Padding = ((buffer[offset] >> 5) & 0x1) == 1;
            _ReportsCount = (byte)(buffer[offset++] & 0x1F);

            PacketType = (RTCPType)buffer[offset++];
            _Length = (uint)buffer[offset++] << 8;
            _Length = _Length | buffer[offset++];
            // The length now counts bytes after the header word, matching the 4 + blocks sum
            // checked below.
            _Length = _Length * 4;

            long blocksLength = (long)_ReportsCount * 24;
            // For example, a count of 2 needs 48 block bytes, so the length must be at least 52
            // and the buffer must hold start + 56 bytes.
            if (4 + blocksLength > _Length || (long)start + 8 + blocksLength > buffer.Length)
                throw new ArgumentException("RTCP RR packet is shorter than its report count requires.", "buffer");

            _SSRC = getUint(buffer, ref offset);

            // Clearing lets the same instance be parsed again without keeping blocks from an
            // earlier packet.
            ReportBlocks.Clear();

            uint readCount = 0;
            while (readCount < _ReportsCount)
            {
                object temp = new RTCPReportBlock();
                (temp as RTCPReportBlock).ParseData(buffer, ref offset);
                ReportBlocks.Add((temp as RTCPReportBlock));

                readCount++;
            }
        }

        public override string ToString()
        {
            object stringBuilder = new StringBuilder();
            (stringBuilder as StringBuilder).Append(string.Format("Report Blocks Count: {0}\r\n", _ReportsCount));
            (stringBuilder as StringBuilder).Append(string.Format("SSRC: {0}\r\n", _SSRC));

            foreach (RTCPReportBlock reportBlock in ReportBlocks)
            {
                (stringBuilder as StringBuilder).Append(reportBlock);
            }

            (stringBuilder as StringBuilder).AppendLine(string.Format("RTCP Type: {0}", GetType()));
            
            // The base text comes first, followed by this report's fields and blocks.
            return base.ToString() + (stringBuilder as StringBuilder);
        }

    }
}
