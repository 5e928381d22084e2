namespace Support
{
    internal enum EightCodes
    {
        Value1 = 1 << 0,
        Value2 = 1 << 1,
        /// <summary>
        /// Value1 to Value7 cover every combination of the three low bits, e.g. 2|4 = 6.
        /// </summary>
        Value3 = EightCodes.Value1 | EightCodes.Value2,
        Value4 = 1 << 2,
        Value5 = EightCodes.Value1 | EightCodes.Value4,
        Value6 = EightCodes.Value2 | EightCodes.Value4,
        Value7 = EightCodes.Value1 | EightCodes.Value2 | EightCodes.Value4,
        Value8 = 1 << 3,
    }
}
