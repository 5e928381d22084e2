namespace Support
{
    /// <summary>
    /// Both arrays start as null. The indexes are not checked against them.
    /// </summary>
    internal sealed class BlockList
    {
        public Segment[] ItemsPrimary;
        public Segment[] ItemsSecondary;
        public int FirstIndex;
        public int LastIndex;
    }
}
