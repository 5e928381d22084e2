namespace Support
{
    internal enum SixKinds
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
    }

    internal enum BinaryMode
    {
        Value0 = 0,
        /// <summary>
        /// Derived from Value0, so it stays one above it if Value0 is renumbered.
        /// </summary>
        Value1 = BinaryMode.Value0 + 1
    }

    internal enum BinaryKind
    {
        Value0 = 0,
        Value1 = BinaryKind.Value0 + 1
    }

    internal enum FourModes
    {
        Value0 = 0,
        Value1,
        Value2,
        Value3,
    }

    internal enum SingleCode
    {
        Value0 = 0,
    }

    /// <summary>
    /// No member is zero, so default(BitFlags4) and a cleared mask name no member.
    /// </summary>
    internal enum BitFlags4
    {
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
    }

    internal enum BitFlags3
    {
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
    }
}
