namespace GarriTor.Encoder
{
    public enum AacFormats : int
    {
        Adts,
        Adif
    }

    /// <summary>
    /// Main starts at 1, so the values run 1 to 4, matching the ADTS profile plus one that
    /// AACTransform writes.
    /// </summary>
    public enum AacProfiles : int
    {
        Main = 1,
        Lc,
        Srs,
        Ltp
    }
}
