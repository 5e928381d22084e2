namespace Support
{
    /// <summary>
    /// Numbered implicitly as 0, 1, 2, so inserting a member shifts the later values.
    /// </summary>
    internal enum ThreeLevels
    {
        Value0,
        Value1,
        Value2,
    }
}
