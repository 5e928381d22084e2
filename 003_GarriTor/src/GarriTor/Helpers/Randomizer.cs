using System;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Process-wide random numbers (RTP SSRCs, session cookies).
    /// </summary>
    public static class Randomizer
    {
        private static readonly Random random = new Random();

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
