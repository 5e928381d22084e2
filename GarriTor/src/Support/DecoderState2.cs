using System.Timers;

namespace Support
{
    /// <summary>
    /// Mutable per-stream decoder state. The arrays are allocated at fixed lengths here, and code
    /// that indexes them relies on those lengths.
    /// </summary>
    internal sealed class DecoderState2
    {
        public int BitPosition;
        public uint Checksum;
        public uint ExpectedChecksum;
        public int ChannelCount;
        public int FrameIndex;
        public int SampleRate;
        public int Depth;
        public int[] ScaleFactors = new int[4];
        /// <summary>
        /// The two slots start as null until assigned.
        /// </summary>
        public ByteBlock[] ContextNodes = new ByteBlock[2];
        /// <summary>
        /// The two inner tables start as null and must be allocated before use.
        /// </summary>
        public int[][] BitTables = new int[2][];
        public byte[] SignBuffer = new byte[4];
        public byte[] ModeBuffer = new byte[3];
        public byte[] OffsetBuffer = new byte[4];
        public byte[] MaskBuffer = new byte[3];
        public int[] LevelValues = new int[5];
        public int[] GainValues = new int[4];
        public int[] ShiftValues = new int[4];

        /// <summary>
        /// Only sets Interval on the given timer.
        /// </summary>
        internal static void ConfigureTimer<T0>(T0 timer, double interval, short key1, int key2) where T0 : Timer
        {
            // System.Timers.Timer throws ArgumentException if the interval is not above zero or
            // exceeds int.MaxValue.
            timer.Interval = interval;
        }
    }
}
