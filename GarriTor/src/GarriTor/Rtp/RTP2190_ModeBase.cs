namespace GarriTor.Rtp
{
    public class RTP2190_ModeBase
    {
        public int EBit { get; set; }

        public bool F { get; set; }

        public bool PB { get; set; }

        public int SBit { get; set; }

        public int Src { get; set; }

        public virtual void ParseData(byte[] buffer, ref int offset)
        {
            F = ((buffer[offset] >> 7 & 0x1) == 0 ? false : true);
            PB = ((buffer[offset] >> 6 & 0x1) == 0 ? false : true);
            SBit = (buffer[offset] >> 3 & 0x7);
            EBit = (buffer[offset] & 0x7);
            // Only the first byte is consumed; offset stays on the second byte, so a derived
            // parser can read that byte's remaining low five bits.
            offset++;
            Src = (buffer[offset] >> 5 & 0x7);
        }

        /// <summary>
        /// Writes what <see cref="ParseData" /> reads: the flags byte, then Src in the top three
        /// bits of byte 2, leaving the offset on byte 2 for a derived writer.
        /// </summary>
        public virtual void ToByteArray(byte[] buffer, ref uint offset)
        {
            buffer[offset] = (byte)((F ? 0x80 : 0) | (PB ? 0x40 : 0) | ((SBit & 0x7) << 3) | (EBit & 0x7));
            offset++;
            buffer[offset] = (byte)((Src & 0x7) << 5);
        }
    }
}
