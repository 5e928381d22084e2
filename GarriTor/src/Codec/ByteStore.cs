/*
 * Holds one static byte array shared by every user of the class.
 */
namespace Codec
{
    internal sealed class ByteStore
    {
        public static byte[] SharedBuffer;
    }
}
