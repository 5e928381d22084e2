/*
 * Reads and writes a four-byte header that extends the base class's two-byte prefix. The base
 * class handles byte 1 and the Src bits of byte 2, and leaves the offset on byte 2. This class
 * then fills the middle bits of byte 2 and all of bytes 3 and 4. ParseData and ToByteArray use the
 * same bit positions.
 */
namespace GarriTor.Rtp
{
    public class RTP2190_ModeA : RTP2190_ModeBase
    {
        public bool AdvancedPrediction;
        public int DifferentialQuantizationParameter;
        public bool Intercoded;
        public bool SyntaxBasedArithmeticCoding;
        public int TemporalReferenceBFrame;
        public int TemporalReferencePFrame;
        public bool UnrestrictedMotionVector;

        public override void ParseData(byte[] buffer, ref int offset)
        {
            base.ParseData(buffer, ref offset);
            // The offset still points at byte 2, where the base class read Src from bits 5-7. Bits
            // 4 down to 1 hold the four flags.
            Intercoded = ((buffer[offset] >> 4 & 0x1) == 0 ? false : true);
            UnrestrictedMotionVector = ((buffer[offset] >> 3 & 0x1) == 0 ? false : true);
            SyntaxBasedArithmeticCoding = ((buffer[offset] >> 2 & 0x1) == 0 ? false : true);
            AdvancedPrediction = ((buffer[offset] >> 1 & 0x1) == 0 ? false : true);
            offset++; // byte 3
            // Bits 3-5 and 0-2 of byte 3; e.g. 0x2B (binary 00101011) gives 5 and 3.
            DifferentialQuantizationParameter = (buffer[offset] >> 3 & 0x7);
            TemporalReferenceBFrame = (buffer[offset] & 0x7);
            offset++;
            TemporalReferencePFrame = (buffer[offset] & 0xff);
            offset++;
        }

        public override void ToByteArray(byte[] buffer, ref uint offset)
        {
            // The base call writes Src into byte 2 without advancing, so the flags are ORed into
            // that byte rather than replacing it.
            base.ToByteArray(buffer, ref offset);
            //byte 2
            buffer[offset] = (byte)(buffer[offset]
                                    | (((Intercoded) ? 1 : 0) << 4)
                                    + ((UnrestrictedMotionVector ? 1 : 0) << 3)
                                    + ((SyntaxBasedArithmeticCoding ? 1 : 0) << 2)
                                    + ((AdvancedPrediction ? 1 : 0) << 1));
            offset++;
            //byte 3
            buffer[offset] = (byte) (((DifferentialQuantizationParameter & 0x7) << 3) | (TemporalReferenceBFrame & 0x7));
            offset++;
            //byte 4
            buffer[offset] = (byte)TemporalReferencePFrame;
            offset++;
        }
    }
}
