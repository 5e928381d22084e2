/*
 * Tracks clients in two dictionaries keyed by client Id, locked and unlocked, both guarded by
 * LockableSyncRoot. LockClient moves a client into the locked set, and UnlockClient or
 * TryUnlockClient moves it back. The clear methods make the provider forget clients. Monitor locks
 * are reentrant, so methods that call UnlockClient while already holding the lock do not deadlock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor
{
	public class LockableOperationProvider : ILockableOperationProvider
	{
		protected object LockableSyncRoot;
		protected Dictionary<Guid, ILockableOperationClient> LockedClients;
		protected Dictionary<Guid, ILockableOperationClient> UnlockedClients;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LockableOperationProvider()
		{
			LockableSyncRoot = new object();
			LockedClients = new Dictionary<Guid, ILockableOperationClient>();
			UnlockedClients = new Dictionary<Guid, ILockableOperationClient>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool LockClient(ILockableOperationClient lockable)
		{
			lock (LockableSyncRoot)
			{
				// A client seen for the first time is not in either set; it simply gets added to
				// the locked set below.
				if (UnlockedClients.ContainsKey(lockable.Id))
				{
					UnlockedClients.Remove(lockable.Id);
				}
				if (LockedClients.ContainsKey(lockable.Id))
				{
					// Raised when the client is already locked; by this point it has already been
					// removed from the unlocked set if it was there.
					throw new Exception("Double Acquisition is not permitted");
				}

				LockedClients.Add(lockable.Id, lockable);
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnlockClient(ILockableOperationClient lockable)
		{
			lock (LockableSyncRoot)
			{
				if (!LockedClients.ContainsKey(lockable.Id))
				{
					throw new Exception("Double Release is not permitted");
				}

				LockedClients.Remove(lockable.Id);
				UnlockedClients.Add(lockable.Id, lockable);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool TryUnlockClient(ILockableOperationClient lockable)
		{
			lock (LockableSyncRoot)
			{
				// Same move as UnlockClient, but a client that is not locked yields false instead
				// of an exception.
				if (!LockedClients.ContainsKey(lockable.Id))
				{
					return false;
				}

				LockedClients.Remove(lockable.Id);
				UnlockedClients.Add(lockable.Id, lockable);
				return true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsLocked(ILockableOperationClient lockable)
		{
			lock (LockableSyncRoot)
			{
				return LockedClients.ContainsKey(lockable.Id);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearAllClients()
		{
			lock (LockableSyncRoot)
			{
				// Loops using First because UnlockClient changes LockedClients, so a foreach over
				// it would be invalidated.
				while (LockedClients.Count > 0)
				{
					var lockable = LockedClients.Values.First();
					UnlockClient(lockable);
				}

				// Clients that were locked end up here too, so the provider keeps no record of any
				// client afterwards.
				UnlockedClients.Clear();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearAllUnlockedClients()
		{
			lock (LockableSyncRoot)
			{
				// Only idle clients are dropped; locked ones remain tracked and can still be
				// unlocked.
				UnlockedClients.Clear();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnlockAllClients()
		{
			lock (LockableSyncRoot)
			{
				while (LockedClients.Count > 0)
				{
					var lockable = LockedClients.Values.First();
					UnlockClient(lockable);
				}
			}
		}


		public int UnlockedClientCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				lock (LockableSyncRoot)
				{
					return UnlockedClients.Count;
				}
			}
		}

		public int LockedClientCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				lock (LockableSyncRoot)
				{
					return LockedClients.Count;
				}
			}
		}

	}
}
