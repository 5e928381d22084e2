namespace GarriTor.Encoder
{
    public enum AACFormats : int
    {
        ADTS,
        ADIF
    }

    /// <summary>
    /// MAIN starts at 1, so the values run 1 to 4, matching the ADTS profile plus one that
    /// AACTransform writes.
    /// </summary>
    public enum AACProfiles : int
    {
        MAIN = 1,
        LC,
        SRS,
        LTP
    }
}
