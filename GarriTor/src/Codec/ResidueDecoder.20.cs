namespace Codec
{
    internal static partial class ResidueDecoder
    {
        public struct Segment
        {
            public LzmaDecoder Handle;

            /// <summary>
            /// Pairs a decoder handle with a length.
            /// </summary>
            public int Length;
        }
        
        /// <summary>
        /// These two delegates share one signature, so one method can be bound to either.
        /// </summary>
        public delegate uint ReadBytesHandler(ref byte source, int sourceOffset, ref byte target, int targetOffset);
        public delegate uint Config(ref byte source, int sourceOffset, ref byte target, int targetOffset);
        public delegate void Codebook(BlockInfo info, ChannelBuffer buffer);
        public delegate void CompletionCallback();
        public delegate void BlockCopyHandler(SliceState first, SliceState second, int count);
        public delegate void Cache(ref short first, ref short second, int count);
        public delegate void Metrics(ref short first, ref short second, int count);
    }
}
