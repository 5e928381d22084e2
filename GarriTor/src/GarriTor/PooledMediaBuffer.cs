namespace GarriTor
{
    /// <summary>
    /// A byte buffer that a LockableRingBuffer hands out and takes back; its length is the size
    /// asked for when it was made.
    /// </summary>
    public class PooledMediaBuffer : MediaBuffer
    {
        public readonly OffsetBuffer<byte> Buffer;

        public PooledMediaBuffer()
            : this(0)
        {
        }

        public PooledMediaBuffer(int size)
        {
            Buffer = new OffsetBuffer<byte>(size);
        }

        public override int GetBufferLength()
        {
            return Buffer.Count;
        }
    }
}
