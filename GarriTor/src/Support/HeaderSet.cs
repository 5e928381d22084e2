namespace Support
{
    /// <summary>
    /// All five slots start as null until assigned.
    /// </summary>
    internal sealed class HeaderSet
    {
        public ShortArrayCopyIndexed Primary;
        public ShortArrayCopyIndexed Secondary;
        public ShortArrayCopyIndexed Tertiary;
        public ShortArrayCopyIndexed Quaternary;
        public ShortArrayCopyIndexed Quinary;
    }
}
