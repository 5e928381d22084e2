/*
 * Holds one shared, writable static byte array, which is null until assigned.
 */
namespace Support {

    internal sealed class ByteTable {

        public static byte[] Bytes;
    }
}
