namespace Support
{
    /// <summary>
    /// Payload stays null until assigned. Nothing here enforces that the offsets agree with Size.
    /// </summary>
    internal sealed class Segment
    {
        public int StartOffset;
        public int EndOffset;
        public byte[] Payload;
        public int Kind;
        public int Size;

        /// <summary>
        /// Returns an array with every slot filled, so callers never see null elements. A count of
        /// zero gives an empty array, and a negative count throws OverflowException.
        /// </summary>
        public static Segment[] CreateSegments(int count)
        {
            Segment[] segments = new Segment[count];
            for (int i = 0; i < count; i++)
            {
                segments[i] = new Segment();
            }
            return segments;
        }
    }
}
