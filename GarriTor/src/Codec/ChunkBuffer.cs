/*
 * Holds encoded bytes with their sizes and a read offset; CopyFrom passes the source's data, this
 * buffer's data and the source's first size to Representation.Copy, rewinds the offset and shares
 * the source's sizes array.
 */
namespace Codec
{
    using GarriTor.Dash;
    using System;

    internal sealed class ChunkBuffer
    {
        public byte[] data;
        public int[] sizes;
        public int offset;

        public ChunkBuffer()
        {
        }

        public void CopyFrom(ChunkBuffer source)
        {
            if (source.data == null)
            {
                return;
            }
            Representation.Copy<Array, Array>(source.data, this.data, source.sizes[0], 90, 'j');
            this.offset = 0;
            this.sizes = source.sizes;
        }
    }
}
