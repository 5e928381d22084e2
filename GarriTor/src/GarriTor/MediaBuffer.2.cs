using System;

namespace GarriTor
{
    public abstract class MediaBuffer : IMediaBuffer
    {
        public Guid Id = Guid.NewGuid();

        int _locks = 0;

        SyncState _bc;

        /// <summary>
        /// The buffer's gate and its state after the last attempt to take it.
        /// </summary>
        struct SyncState
        {
            internal System.Threading.Semaphore Gate;
            internal bool IsReady;
            internal int Count;
        }

        protected MediaBuffer()
        {
            // With an initial and maximum count of 1, at most one holder has the gate at a time.
            object a = _bc.Gate = new System.Threading.Semaphore(1, 1);
        }

        public bool Acquire()
        {
            lock (_bc.Gate)
            {
                // WaitOne(0) returns at once instead of blocking. Count goes up on every attempt,
                // including ones that fail.
                var l = _bc.IsReady = _bc.Gate.WaitOne(0);
                _bc.Count++;
                return l;
            }
        }

        public void Release()
        {
            lock (_bc.Gate)
            {
                _locks--;
                _bc.IsReady = false; // for checks
                // Releasing a gate that is not held throws SemaphoreFullException, since the
                // maximum count is 1.
                _bc.Gate.Release();
            }
        }


        /// <summary>
        /// If packet is a type of mediapacket, implement this to allot consumer the length
        /// available in mediabuffer.
        /// </summary>
        public abstract int GetBufferLength();
    }
}
