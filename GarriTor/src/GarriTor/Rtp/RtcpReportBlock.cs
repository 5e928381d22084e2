using System.Text;

namespace GarriTor.Rtp
{
    /// <summary>
    /// A reception report block of a sender or receiver report (RFC 3550, 6.4.1): 24 bytes.
    /// </summary>
    public class RtcpReportBlock
    {
        public const int Size = 24;

        public int Ssrc;

        public byte FractionLost;

        /// <summary>
        /// Packets lost since the start, a signed 24-bit value.
        /// </summary>
        public int CumulativePacketLost;

        public uint ExtendedHighestSequenceNumberReceived;

        public uint InterArrivalJitter;

        /// <summary>
        /// LSR: the timestamp of the last sender report received.
        /// </summary>
        public int LastSrTimestamp;

        /// <summary>
        /// DLSR: the delay since that sender report, in units of 1/65536 second.
        /// </summary>
        public uint DelayLastSr;

        public void ToByteArray(byte[] buffer, ref uint offset)
        {
            Put(buffer, ref offset, (uint)Ssrc);
            Put(buffer, ref offset, (uint)FractionLost << 24 | ((uint)CumulativePacketLost & 0xFFFFFF));
            Put(buffer, ref offset, ExtendedHighestSequenceNumberReceived);
            Put(buffer, ref offset, InterArrivalJitter);
            Put(buffer, ref offset, (uint)LastSrTimestamp);
            Put(buffer, ref offset, DelayLastSr);
        }

        public void ParseData(byte[] buffer, ref uint offset)
        {
            Ssrc = (int)Get(buffer, ref offset);
            uint lost = Get(buffer, ref offset);
            FractionLost = (byte)(lost >> 24);
            // Sign-extend the 24-bit count.
            CumulativePacketLost = (int)(lost << 8) >> 8;
            ExtendedHighestSequenceNumberReceived = Get(buffer, ref offset);
            InterArrivalJitter = Get(buffer, ref offset);
            LastSrTimestamp = (int)Get(buffer, ref offset);
            DelayLastSr = Get(buffer, ref offset);
        }

        private static uint Get(byte[] b, ref uint o)
        {
            uint v = (uint)b[o] << 24 | (uint)b[o + 1] << 16 | (uint)b[o + 2] << 8 | b[o + 3];
            o += 4;
            return v;
        }

        private static void Put(byte[] b, ref uint o, uint v)
        {
            b[o++] = (byte)(v >> 24);
            b[o++] = (byte)(v >> 16);
            b[o++] = (byte)(v >> 8);
            b[o++] = (byte)v;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendFormat("SSRC: {0}\r\n", Ssrc);
            sb.AppendFormat("Fraction lost: {0}, cumulative lost: {1}\r\n", FractionLost, CumulativePacketLost);
            sb.AppendFormat("Highest sequence: {0}, jitter: {1}\r\n", ExtendedHighestSequenceNumberReceived, InterArrivalJitter);
            sb.AppendFormat("LSR: {0}, DLSR: {1}\r\n", LastSrTimestamp, DelayLastSr);
            return sb.ToString();
        }
    }
}
