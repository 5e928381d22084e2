/*
 * Pools buffers: AcquireBuffer reuses an unlocked buffer whose array is large enough (or exactly
 * the requested size when exactSize is set), or else creates and locks a new one. Locking moves
 * the buffer into the provider's locked set.
 */
using GarriTor.Helpers;
using System.Runtime.CompilerServices;

namespace GarriTor
{
	public class LockableOffsetBufferProvider<T>
		: LockableOperationProvider, ILockableBufferProvider<T>
		where T : class, IOffsetBuffer, ILockableOperationClient, new()
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T AcquireBuffer(int bufferSize, bool exactSize = false)
		{
			lock (LockableSyncRoot)
			{
				foreach (var lockable in UnlockedClients.Values)
				{
					if ((lockable as IOffsetBuffer).GetArrayLength() >= bufferSize)
					{
						if (exactSize == false || (lockable as IOffsetBuffer).GetArrayLength() == bufferSize)
						{
							// Lock removes this entry from UnlockedClients while it is being
							// enumerated, so the method has to return immediately afterwards.
							lockable.Lock(this);
							return (lockable as T);
						}
					}
				}
			}

			// Reached when no unlocked buffer fits; for example, a request for 4096 with only
			// 1024-length buffers free creates a new buffer.
			return CreateNewLocked(bufferSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private T CreateNewLocked(int bufferSize)
		{
			var result = TypeFactory<T, int>.Create(bufferSize);
			result.Lock(this);
			return result;
		}
	}
}
