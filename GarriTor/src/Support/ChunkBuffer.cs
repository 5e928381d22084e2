using System;

namespace Support
{
    internal sealed class ChunkBuffer
    {
        public byte[] Data;
        public int Offset;
        public int[] Lengths;

        /// <summary>
        /// Does nothing when other has no data. Data must hold other.Lengths[0] bytes, and Lengths
        /// becomes shared rather than copied.
        /// </summary>
        public void CopyFrom(ChunkBuffer other)
        {
            if (other.Data == null)
                return;
            Array.Copy(other.Data, this.Data, other.Lengths[0]);
            this.Offset = 0;
            this.Lengths = other.Lengths;
        }
    }
}
