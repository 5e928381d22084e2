/*
 * Contracts for locking: providers lock, unlock, count and clear clients that carry an Id and a
 * lock state, and a buffer provider also hands out buffers of a requested size.
 */
namespace GarriTor
{
    using System;

    /// <summary>
    /// Covariant in T, so a provider of a derived reference type can stand where a provider of its
    /// base type is expected.
    /// </summary>
    public interface ILockableBufferProvider<out T> : ILockableOperationProvider
    {
        T AcquireBuffer(Int32 size, bool exactSize);
    }

    public interface ILockableOperationClient
    {
        bool IsLocked { get; }
        Guid Id { get; set; }

        void Unlock();
        void Lock(ILockableOperationProvider lockingProvider);
    }

    public interface ILockableOperationProvider
    {
        int UnlockedClientCount { get; }
        int LockedClientCount { get; }

        bool LockClient(ILockableOperationClient lockable);
        void UnlockClient(ILockableOperationClient lockable);
        bool TryUnlockClient(ILockableOperationClient lockable);
        bool IsLocked(ILockableOperationClient lockable);
        void ClearAllClients();
        void ClearAllUnlockedClients();
        void UnlockAllClients();
    }
}
