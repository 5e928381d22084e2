namespace GarriTor.Helpers
{
    /// <summary>
    /// Kind of a CodecHelper catalogue entry; it matches the entry's class.
    /// </summary>
    public enum CodecCapabilityType
    {
        Video,
        Audio,
        Speech
    }
}
