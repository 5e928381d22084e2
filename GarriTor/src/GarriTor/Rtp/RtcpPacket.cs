using System;

namespace GarriTor.Rtp
{
    /// <summary>
    /// One RTCP packet (RFC 3550, section 6): the common header of version, padding, a 5-bit
    /// count, the packet type and the length in 32-bit words minus one.
    /// </summary>
    public abstract class RtcpPacket
    {
        public const uint VERSION = 2;

        public uint Version = VERSION;

        public bool Padding;

        public RtcpType PacketType { get; protected set; }

        /// <summary>
        /// Size in bytes of the packet as <see cref="ToByteArray" /> writes it, header included.
        /// </summary>
        public abstract int Size { get; }

        public abstract void ToByteArray(byte[] buffer, ref uint offset);

        /// <summary>
        /// Reads the packet at <paramref name="offset" /> and leaves the offset after it.
        /// </summary>
        public abstract void ParseData(byte[] buffer, ref uint offset);

        /// <summary>
        /// Writes the common header for a packet of <see cref="Size" /> bytes.
        /// </summary>
        protected void WriteHeader(byte[] buffer, ref uint offset, int count)
        {
            buffer[offset++] = (byte)((Version << 6) | (Padding ? 0x20u : 0u) | ((uint)count & 0x1F));
            buffer[offset++] = (byte)PacketType;
            int words = Size / 4 - 1;
            buffer[offset++] = (byte)(words >> 8);
            buffer[offset++] = (byte)words;
        }

        /// <summary>
        /// Reads the common header; returns the count field and gives the offset just past the
        /// packet in <paramref name="end" />.
        /// </summary>
        protected int ReadHeader(byte[] buffer, ref uint offset, out uint end)
        {
            if (buffer == null)
                throw new ArgumentNullException(nameof(buffer));
            if ((long)offset + 4 > buffer.Length)
                throw new ArgumentException("Buffer is too short for an RTCP header.", nameof(buffer));
            Version = (uint)(buffer[offset] >> 6);
            Padding = ((buffer[offset] >> 5) & 1) == 1;
            int count = buffer[offset++] & 0x1F;
            PacketType = (RtcpType)buffer[offset++];
            uint words = (uint)(buffer[offset] << 8 | buffer[offset + 1]);
            offset += 2;
            end = offset + words * 4;
            if (end > buffer.Length)
                throw new ArgumentException("RTCP packet is longer than the buffer.", nameof(buffer));
            return count;
        }

        protected static uint GetUint(byte[] buffer, ref uint offset)
        {
            uint value = (uint)buffer[offset] << 24 | (uint)buffer[offset + 1] << 16 | (uint)buffer[offset + 2] << 8 | buffer[offset + 3];
            offset += 4;
            return value;
        }

        protected static void SetUInt(byte[] buffer, ref uint offset, uint value)
        {
            buffer[offset++] = (byte)(value >> 24);
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)value;
        }

        public override string ToString()
        {
            return string.Format("RTCP {0} (V={1}, P={2}, {3} bytes)\r\n", PacketType, Version, Padding, Size);
        }
    }
}
