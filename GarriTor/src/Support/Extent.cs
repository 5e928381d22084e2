namespace Support
{
    /// <summary>
    /// Extra is created with each instance, so it is never null at construction.
    /// </summary>
    internal sealed class Extent
    {
        public long Duration;
        public long Timestamp;
        public uint Flags;
        public DataHandler Extra = new DataHandler();
    }
}
