using System;
using GarriTor.Helpers;

namespace GarriTor.Rtp
{
    /// <summary>
    /// The quantization table header of a JPEG RTP payload (RFC 2435, 3.1.8) and the tables for
    /// Q values 1 to 99 (RFC 2435, appendix A). Tables are in zigzag order, as in a DQT segment.
    /// </summary>
    public class RtpJpegQuantizationTableHeader
    {
        // Tables K.1 and K.2 of the JPEG standard, in natural order.
        private static readonly byte[] LumaQuantizer =
        {
            16, 11, 10, 16, 24, 40, 51, 61, 12, 12, 14, 19, 26, 58, 60, 55,
            14, 13, 16, 24, 40, 57, 69, 56, 14, 17, 22, 29, 51, 87, 80, 62,
            18, 22, 37, 56, 68, 109, 103, 77, 24, 35, 55, 64, 81, 104, 113, 92,
            49, 64, 78, 87, 103, 121, 120, 101, 72, 92, 95, 98, 112, 100, 103, 99
        };

        private static readonly byte[] ChromaQuantizer =
        {
            17, 18, 24, 47, 99, 99, 99, 99, 18, 21, 26, 66, 99, 99, 99, 99,
            24, 26, 56, 99, 99, 99, 99, 99, 47, 66, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99
        };

        // Natural index of each zigzag position.
        private static readonly byte[] ZigZag =
        {
            0, 1, 8, 16, 9, 2, 3, 10, 17, 24, 32, 25, 18, 11, 4, 5,
            12, 19, 26, 33, 40, 48, 41, 34, 27, 20, 13, 6, 7, 14, 21, 28,
            35, 42, 49, 56, 57, 50, 43, 36, 29, 22, 15, 23, 30, 37, 44, 51,
            58, 59, 52, 45, 38, 31, 39, 46, 53, 60, 61, 54, 47, 55, 62, 63
        };

        public byte Mbz { get; set; }

        public byte Precision { get; set; }

        public int Length { get; set; }

        /// <summary>
        /// The table bytes that followed the header (luma first, then chroma).
        /// </summary>
        public OffsetBuffer<byte> QuantizationTable { get; set; }

        /// <summary>
        /// Reads the header and its tables from the front of <paramref name="buffer" />.
        /// </summary>
        public void Parse(OffsetBuffer<byte> buffer)
        {
            if (buffer.Count < 4)
                throw new ArgumentException("The quantization table header needs 4 bytes.", nameof(buffer));
            Mbz = buffer.ReadByte();
            Precision = buffer.ReadByte();
            Length = buffer.ReadShort();
            if (Length > buffer.Count)
                throw new ArgumentException("The quantization tables run past the payload.", nameof(buffer));
            QuantizationTable = buffer.ReadBuffer(Length);
        }

        /// <summary>
        /// Scales the standard tables by <paramref name="q" /> (1 to 99) into the 64-byte arrays.
        /// </summary>
        public void MakeTables(int q, byte[] lqt, byte[] cqt)
        {
            int factor = Math.Max(1, Math.Min(99, q));
            int scale = factor < 50 ? 5000 / factor : 200 - factor * 2;
            for (int i = 0; i < 64; i++)
            {
                lqt[i] = (byte)Math.Max(1, Math.Min(255, (LumaQuantizer[ZigZag[i]] * scale + 50) / 100));
                cqt[i] = (byte)Math.Max(1, Math.Min(255, (ChromaQuantizer[ZigZag[i]] * scale + 50) / 100));
            }
        }
    }
}
