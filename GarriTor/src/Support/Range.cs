namespace Support
{
    /// <summary>
    /// Span is stored separately and is not computed from Minimum and Maximum.
    /// </summary>
    internal sealed class Range
    {
        public int Minimum;
        public int Maximum;
        public int Span;
    }
}
