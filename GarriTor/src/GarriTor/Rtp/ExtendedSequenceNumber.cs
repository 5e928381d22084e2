namespace GarriTor.Rtp
{
    /// <summary>
    /// Extends 16-bit RTP sequence numbers to 32 bits by counting wrap-arounds (RFC 3550, A.1).
    /// </summary>
    public class ExtendedSequenceNumber
    {
        private bool started;
        private ushort highest;
        private uint cycles;

        /// <summary>
        /// Returns the extended number of <paramref name="sequence" />: a jump back of more than
        /// half the range counts as a wrap, and a late packet from before a wrap keeps the
        /// previous cycle.
        /// </summary>
        public uint GetNextSequenceNumber(ushort sequence)
        {
            if (!started)
            {
                started = true;
                highest = sequence;
                return sequence;
            }
            short delta = (short)(sequence - highest);
            if (delta > 0)
            {
                if (sequence < highest)
                    cycles += 0x10000;
                highest = sequence;
                return cycles | sequence;
            }
            // Older than the highest: from the previous cycle if it is numerically above it.
            if (sequence > highest && cycles > 0)
                return (cycles - 0x10000) | sequence;
            return cycles | sequence;
        }
    }
}
