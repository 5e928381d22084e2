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
    }
}
