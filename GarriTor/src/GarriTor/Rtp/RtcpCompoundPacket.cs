using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.Rtp
{
    /// <summary>
    /// A compound RTCP packet (RFC 3550, 6.1): RTCP packets sent one after another in one
    /// datagram, usually a report first and an SDES next.
    /// </summary>
    public class RtcpCompoundPacket
    {
        public readonly List<RtcpPacket> Packets = new List<RtcpPacket>();

        public void AddPacket(RtcpPacket packet)
        {
            Packets.Add(packet);
        }

        public bool Contains(RtcpType type)
        {
            return Packets.Any(p => p.PacketType == type);
        }

        public RtcpPacket Find(RtcpType type)
        {
            return Packets.FirstOrDefault(p => p.PacketType == type);
        }

        /// <summary>
        /// Reads the packets from <paramref name="offset" /> on. Parsing stops at the end of the
        /// buffer, or where the bytes no longer start an RTCP packet of version 2 (such as the
        /// unused tail of a receive buffer). Packet types without a class here are skipped.
        /// </summary>
        public void ParseData(byte[] buffer, ref uint offset)
        {
            if (buffer == null)
                throw new ArgumentNullException(nameof(buffer));
            Packets.Clear();
            while ((long)offset + 4 <= buffer.Length && buffer[offset] >> 6 == RtcpPacket.VERSION)
            {
                uint end = offset + 4 + (uint)(buffer[offset + 2] << 8 | buffer[offset + 3]) * 4;
                if (end > buffer.Length)
                    break;
                RtcpPacket packet;
                switch ((RtcpType)buffer[offset + 1])
                {
                    case RtcpType.SenderReport: packet = new RtcpSenderReport(); break;
                    case RtcpType.ReceiverReport: packet = new RtcpReceiverReport(); break;
                    case RtcpType.SourceDescription: packet = new RtcpSourceDescription(); break;
                    case RtcpType.Bye: packet = new RtcpBye(); break;
                    default: packet = null; break;
                }
                if (packet != null)
                {
                    packet.ParseData(buffer, ref offset);
                    Packets.Add(packet);
                }
                offset = end;
            }
        }

        public byte[] ToByteArray()
        {
            var buffer = new byte[Packets.Sum(p => p.Size)];
            uint offset = 0;
            foreach (var packet in Packets)
                packet.ToByteArray(buffer, ref offset);
            return buffer;
        }

        public OffsetBuffer<byte> ToOffsetBuffer()
        {
            return new OffsetBuffer<byte>(ToByteArray());
        }

        public override string ToString()
        {
            return string.Concat(Packets);
        }
    }
}
