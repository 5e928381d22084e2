namespace Support
{
    internal enum ToggleState
    {
        Compress,
        Value1,
    }

    /// <summary>
    /// Values are explicit, so declaring Value3 before Value2 changes nothing.
    /// </summary>
    internal enum FourStateMode
    {
        Value0 = 0,
        Value1 = 1,
        Value3 = 3,
        Value2 = 2,
    }

    internal enum ThreeStateKind
    {
        Value0,
        Value1,
        Value2,
    }
}
