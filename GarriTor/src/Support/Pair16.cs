namespace Support
{
    /// <summary>
    /// A pair of shorts. Nothing here enforces MinValue &lt;= MaxValue.
    /// </summary>
    internal sealed class Pair16
    {
        public short MinValue;
        public short MaxValue;
    }
}
