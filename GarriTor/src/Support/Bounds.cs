namespace Support
{
    /// <summary>
    /// Nothing here keeps Lower &lt;= Upper.
    /// </summary>
    internal sealed class Bounds
    {
        public int Lower;
        public int Upper;
    }
}
