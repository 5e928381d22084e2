/*
 * Mutable record of a byte array with offset and length, plus five integer header fields.
 */
namespace Codec
{
    internal sealed class FrameState2
    {
        internal byte[] Data;
        internal int Offset;
        internal int Length;
        internal int Flags;
        internal int Version;
        internal int Marker;
        internal int Count;
        public FrameState2()
        {
        }
    }
}
