namespace Support
{
    /// <summary>
    /// Unsigned counters wrap to zero on overflow unless checked arithmetic is on. PayloadBuffer is
    /// not initialized here.
    /// </summary>
    internal sealed class Counters
    {
        public uint Alpha;
        public uint Beta;
        public uint Gamma;
        public int Delta;
        public uint Epsilon;
        public Point PayloadBuffer;
        public uint Zeta;
        public ulong Total;
    }
}
