using System;
using GarriTor;

namespace Support
{
    /// <summary>
    /// Makes the buffers of a LockableRingBuffer: through a constructor (ILockableRingBuffer, int)
    /// or (int) when T has one, else through its parameterless constructor.
    /// </summary>
    internal static class MediaBufferFactory<T> where T : class, IMediaBuffer, new()
    {
        internal static T Create(ILockableRingBuffer owner, int bufferSize)
        {
            if (typeof(T).GetConstructor(new[] { typeof(ILockableRingBuffer), typeof(int) }) != null)
                return (T)Activator.CreateInstance(typeof(T), owner, bufferSize);
            if (typeof(T).GetConstructor(new[] { typeof(int) }) != null)
                return (T)Activator.CreateInstance(typeof(T), bufferSize);
            return new T();
        }
    }
}
