/*
 * Declares callback signatures for range copies, short copies and swaps, completion, progress and
 * byte-block transforms, plus a buffer-and-length pair and a class holding four unsigned words; no
 * method bodies run here.
 */
using System;

namespace Support
{
    internal static class BlockDecoder2
    {
        public delegate void RangeOperation(DataHandler source, DataHandler destination, int count);
        /// <summary>
        /// Operands arrive as references to a first element plus a count, not as arrays.
        /// </summary>
        public delegate void ShortCopyOperation(ref short source, ref short destination, int count);
        public delegate void Completion();
        public delegate void ProgressHandler(ObjectFactory block, CharTables tables);
        public delegate void ShortSwapOperation(ref short first, ref short second, int count);
        public delegate uint BlockTransform(ref byte source, int sourceStride, ref byte destination, int destinationStride);
        /// <summary>
        /// Its signature matches BlockTransform's exactly, but the two are distinct delegate types,
        /// so one cannot be assigned to the other without wrapping.
        /// </summary>
        public delegate uint BlockTransformCallback(ref byte source, int sourceStride, ref byte destination, int destinationStride);

        public struct BlockSegment
        {
            public DecoderState Buffer;
            public int Length;
        }
    }

    internal sealed class CodecState
    {
        public uint Hash0, Hash1, Hash2, Hash3;
    }
}
