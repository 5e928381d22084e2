using System;
using System.Collections.Generic;
using System.Text;

namespace GarriTor.Rtp
{
    /// <summary>
    /// RTCP goodbye, PT=203 (RFC 3550, 6.6): the sources leaving and an optional reason.
    /// </summary>
    public class RtcpBye : RtcpPacket
    {
        public readonly List<uint> Sources = new List<uint>();

        public string Reason;

        public RtcpBye()
        {
            PacketType = RtcpType.Bye;
        }

        private int ReasonLength => string.IsNullOrEmpty(Reason) ? 0 : Encoding.UTF8.GetByteCount(Reason);

        public override int Size => 4 + Sources.Count * 4 + (ReasonLength == 0 ? 0 : (1 + ReasonLength + 3) & ~3);

        public override void ToByteArray(byte[] buffer, ref uint offset)
        {
            uint end = offset + (uint)Size;
            WriteHeader(buffer, ref offset, Sources.Count);
            foreach (var ssrc in Sources)
                SetUInt(buffer, ref offset, ssrc);
            if (ReasonLength > 0)
            {
                var reason = Encoding.UTF8.GetBytes(Reason);
                buffer[offset++] = (byte)reason.Length;
                Array.Copy(reason, 0, buffer, offset, reason.Length);
                offset += (uint)reason.Length;
            }
            while (offset < end)
                buffer[offset++] = 0;
        }

        public override void ParseData(byte[] buffer, ref uint offset)
        {
            int count = ReadHeader(buffer, ref offset, out uint end);
            Sources.Clear();
            for (int i = 0; i < count && offset + 4 <= end; i++)
                Sources.Add(GetUint(buffer, ref offset));
            Reason = null;
            if (offset < end && offset + 1 + buffer[offset] <= end)
                Reason = Encoding.UTF8.GetString(buffer, (int)offset + 1, buffer[offset]);
            offset = end;
        }
    }
}
