/*
 * Client half of the lock protocol. Each instance gets a new Guid, which the provider uses as its
 * dictionary key. The client remembers which provider locked it and delegates lock state and
 * release to that provider.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor
{
	public abstract class LockableOperationClient : ILockableOperationClient
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ILockableOperationProvider _lockingProvider;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Guid _id;


		[MethodImpl(MethodImplOptions.NoInlining)]
		protected LockableOperationClient()
		{
			Id = Guid.NewGuid();
		}


		public bool IsLocked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _lockingProvider != null && _lockingProvider.IsLocked(this);
			}
		}


		public Guid Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_id = value;
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Unlock()
		{
			// A client that was never locked has no provider, so Unlock silently does nothing.
			if (_lockingProvider == null)
			{
				return;
			}

			// The provider throws if this client is not currently in its locked set, so unlocking
			// twice fails.
			_lockingProvider.UnlockClient(this);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Lock(ILockableOperationProvider lockingProvider)
		{
			_lockingProvider = lockingProvider;
			_lockingProvider.LockClient(this);
			// Runs after registration, so every acquisition starts from reset state.
			ResetInternals();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool TryUnlock()
		{
			// Returns false both when the client was never locked and when it is already unlocked.
			return (_lockingProvider != null && _lockingProvider.TryUnlockClient(this));
		}

		protected abstract void ResetInternals();
	}
}
