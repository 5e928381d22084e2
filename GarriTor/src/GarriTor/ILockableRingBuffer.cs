namespace GarriTor
{
    /// <summary>
    /// A pooled buffer that a ring buffer can lock: it tells how many bytes it can hold.
    /// </summary>
    public interface IMediaBuffer
    {
        int GetBufferLength();
    }

    /// <summary>
    /// Lock and unlock of pooled buffers, independent of their element type.
    /// </summary>
    public interface ILockableRingBuffer
    {
        int FreeBufferCount { get; }
        int LockedBufferCount { get; }
        bool LockBuffer(MediaBuffer mb);
        void UnlockBuffer(MediaBuffer mb);
        void UnlockAllBuffers();
    }

    /// <summary>
    /// A pool of buffers handed out locked and given back unlocked.
    /// </summary>
    public interface ILockableRingBuffer<T>
    {
        T AcquireMediaBuffer(int bufferSize, bool exactSize = false);
        void ClearAllBuffers();
    }
}
