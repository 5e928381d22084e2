namespace Support
{
    /// <summary>
    /// Segments stays null until assigned. Count is not tied to its length by this class.
    /// </summary>
    internal sealed class BlockHeader
    {
        public FrameInfo Info;
        public int Count;
        public Segment[] Segments;
        public int Start;
        public int End;
        public int Step;
        /// <summary>
        /// The length comes from BitLayout.TagCount at construction time.
        /// </summary>
        public int[] Tags = new int[(int)BitLayout.TagCount];
    }
}
