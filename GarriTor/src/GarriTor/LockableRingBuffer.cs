/*
 * Keeps a pool of media buffers in two Guid-keyed dictionaries, locked and unlocked, both guarded
 * by the one shared _listLock object. New buffers come from MediaBufferFactory and go either
 * straight into the unlocked set or through LockBuffer into the locked set. Locking calls the
 * buffer's Acquire and moves it from unlocked to locked, and unlocking calls Release and moves it
 * back. AcquireMediaBuffer first tries to lock a free buffer that fits, and creates a new locked
 * one only when none does and growing is allowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Support;

namespace GarriTor
{
    public class LockableRingBuffer<T> : ILockableRingBuffer<T>, ILockableRingBuffer where T : class, IMediaBuffer, new()
    {
        public int Capacity { get; set; }
        Dictionary<Guid, T> _locked = new Dictionary<Guid, T>();
        Dictionary<Guid, T> _unlocked = new Dictionary<Guid, T>();

        object _listLock = new object();

        public int CurrentCount
        {
            get
            {
                lock (_listLock)
                {
                    return _locked.Count + _unlocked.Count;
                }
            }
        }

        public bool AllowGrow { get; set; }

        /// <summary>
        /// Defaults to capacity -1, no preallocated buffers, and growth allowed.
        /// </summary>
        public LockableRingBuffer()
            : this(-1, 0, 0, true)
        {
        }

        public LockableRingBuffer(int capacity, int initialLength, int bufferSize, bool allowGrow)
        {
            AllowGrow = allowGrow;
            this.Capacity = capacity;

            // Preallocates initialLength free buffers of bufferSize each; with 0, none are made.
            for (int i = 0; i < initialLength; i++) CreateUnlockedBuffer(bufferSize);
        }

        public T CreateLockedMediaBuffer(int bufferSize)
        {
            T newElement = MediaBufferFactory<T>.Create(this, bufferSize);
            // The new buffer is in neither set yet, so LockBuffer only acquires it and adds it to
            // the locked set.
            LockBuffer(newElement as MediaBuffer);
            return newElement;
        }

        public T CreateUnlockedBuffer(int bufferSize)
        {
            T newElement = MediaBufferFactory<T>.Create(this, bufferSize);
            lock (_listLock)
                _unlocked.Add((newElement as MediaBuffer).Id, newElement);
            return newElement;
        }

        // Empties all
        public void ClearAllBuffers()
        {
            lock (_listLock)
            {
                // Each UnlockBuffer call moves one entry out of _locked, so the loop ends once
                // _locked is empty. The nested lock on _listLock is allowed because monitor locks
                // are reentrant.
                while (_locked.Count > 0)
                {
                    T element = _locked.First().Value;
                    UnlockBuffer(element as MediaBuffer);
                }
                _unlocked.Clear();
            }
        }

        // Holds lock
        public void ClearAllUnlockedBuffers()
        {
            lock (_listLock)
                _unlocked.Clear();
        }

        public void UnlockAllBuffers()
        {
            lock (_listLock)
            {
                while (_locked.Count > 0)
                {
                    T element = _locked.First().Value;
                    UnlockBuffer(element as MediaBuffer);
                }
            }
        }

        public bool LockBuffer(MediaBuffer mb)
        {
            lock (_listLock)
            {
                // If the buffer's gate is already taken, nothing moves and the caller gets false.
                if (!mb.Acquire())
                    return false;
                if (_unlocked.ContainsKey(mb.Id))
                    _unlocked.Remove(mb.Id);
                if (_locked.ContainsKey(mb.Id))
                    throw new Exception("already locked");
                _locked.Add(mb.Id, mb as T);
            }
            return true;
        }

        public void UnlockBuffer(MediaBuffer mb)
        {
            lock (_listLock)
            {
                if (!_locked.ContainsKey(mb.Id))
                    throw new Exception("buffer not locked!");
                else
                { 
                    mb.Release();
                    _locked.Remove(mb.Id);
                }
                // Add throws if this Id is already in the unlocked set.
                _unlocked.Add(mb.Id, mb as T);
            }
        }

        public int FreeBufferCount
        {
            get
            {
                lock(_listLock)
                    return _unlocked.Count;
            }
        }

        public int LockedBufferCount
        {
            get
            {
                lock (_listLock)
                    return _locked.Count;
            }
        }

        public T AcquireMediaBuffer(int bufferSize, bool exactSize = false)
        {
            T mb = default(T);
            lock (_listLock)
            {
                // Takes the first free buffer in enumeration order whose length is at least
                // bufferSize, or exactly bufferSize when exactSize is set. For example, a request
                // for 100 with free buffers of 80 and 120 locks the 120 one, unless exactSize is
                // set. Breaking right after a successful LockBuffer matters, because it removes
                // the entry from _unlocked during this enumeration.
                foreach(var a in _unlocked.Values)
                    if (a.GetBufferLength() >= bufferSize &&
                        ((!exactSize) || (a.GetBufferLength() == bufferSize)))
                        if (LockBuffer(a as MediaBuffer))
                        {
                            mb = a;
                            break;
                        }
                    
            }
            // When no buffer fits, the new buffer is made with exactly bufferSize and is created
            // outside the list lock.
            if(mb == null)
            {
                if(!AllowGrow) throw new Exception("Ringbuffer out of space (exact size)");
                return CreateLockedMediaBuffer(bufferSize);
            }
            else
                return mb;
        }
    }
}
