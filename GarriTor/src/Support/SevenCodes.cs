namespace Support
{
    internal enum SevenCodes
    {
        Value1 = (1 << 0),
        Value2 = (1 << 1),
        /// <summary>
        /// Composites are ORs of the bit members, e.g. 1|16 = 17 and 2|16 = 18.
        /// </summary>
        Value3 = (SevenCodes.Value1 | SevenCodes.Value2),
        Value16 = (1 << 4),
        Value17 = (SevenCodes.Value1 | SevenCodes.Value16),
        Value18 = (SevenCodes.Value2 | SevenCodes.Value16),
        Value32 = (1 << 5),
    }
}
