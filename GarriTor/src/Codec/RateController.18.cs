/*
 * Declares a struct that pairs an Encoder with an integer index, plus delegate types whose
 * signatures take strided ref byte buffers, ref short pairs with a count, chunk and macroblock
 * contexts, or no arguments at all.
 */
namespace Codec
{
    internal static partial class RateController
    {
        public struct CachedEntry
        {
            public Encoder Owner;

            public int Index;
        }

        /// <summary>
        /// Both byte transforms have the same shape: a source and a reference buffer, each with its
        /// own row stride, returning a uint.
        /// </summary>
        public delegate uint BufferTransform(ref byte source, int sourceStride, ref byte reference, int referenceStride);
        public delegate uint AlternateBufferTransform(ref byte source, int sourceStride, ref byte reference, int referenceStride);
        public delegate void SegmentHandler(ChunkContext context, MacroblockInfo info);
        public delegate void BlockCopyHandler(EventHub source, EventHub destination, int count);
        public delegate void ShortPairOperation(ref short first, ref short second, int count);
        public delegate void CompletionCallback();
        public delegate void ShortPairCallback(ref short first, ref short second, int count);
    }
}
