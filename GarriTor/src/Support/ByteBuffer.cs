/*
 * Holds a byte array and an offset, both default until assigned.
 */
namespace Support
{
    internal sealed class ByteBuffer
    {
        public byte[] Bytes;
        public int Offset;

        public ByteBuffer()
        {
        }
    }
}
