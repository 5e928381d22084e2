using System;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Shared source of random numbers (RTP SSRCs, session cookies, crash file names); safe to use
    /// from several threads.
    /// </summary>
    public static class Randomizer
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// A new non-negative random number on every read.
        /// </summary>
        public static int NextInt
        {
            get
            {
                lock (random)
                    return random.Next();
            }
        }
    }
}
