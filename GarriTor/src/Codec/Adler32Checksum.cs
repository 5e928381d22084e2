/*
 * Computes an Adler-32 checksum incrementally: Update takes the previous value (1 initially) and a
 * byte range, and returns the updated value.
 */
namespace Codec
{
    internal sealed class Adler32Checksum
    {
        private const int Modulus = 65521;
        private const int MaxBlockLength = 5552;

        public Adler32Checksum()
        {
        }

        internal long Update(long adler, byte[] buffer, int index, int length)
        {
            if (buffer == null)
            {
                return 1L;
            }
            long low = adler & 0xFFFF;
            long high = (adler >> 16) & 0xFFFF;
            while (length > 0)
            {
                // The modulo is applied once per block of at most 5552 bytes; e.g. adler 1 plus
                // byte 0x61 gives low 98, high 98, result 0x00620062.
                int block = length < MaxBlockLength ? length : MaxBlockLength;
                length -= block;
                while (block > 0)
                {
                    low += buffer[index++] & 0xFF;
                    high += low;
                    block--;
                }
                low %= Modulus;
                high %= Modulus;
            }
            return (high << 16) | low;
        }
    }
}
