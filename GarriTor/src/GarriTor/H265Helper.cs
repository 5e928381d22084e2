namespace GarriTor
{
    internal static class H265Helper
    {
        public static Rtp.H265RtpNaluType GetPayloadHeaderType(byte hdr)
        {
            // The type field is the six bits after the leading bit of the first header byte, so a
            // byte of 0x40 gives type 32.
            int value = (hdr >> 1) & 0x3F;
            // Values below 48 are ordinary units carried on their own, so they all map to one
            // type; higher values keep their own meaning.
            if (value < 48)
                return Rtp.H265RtpNaluType.SingleUnit;
            else
                return (Rtp.H265RtpNaluType)value;
        }

        public static HevcNalType GetNalType(byte hdr)
        {
            // Same six-bit field as above, returned without grouping.
            return (HevcNalType)((hdr >> 1) & 0x3F);
        }
    }
}
