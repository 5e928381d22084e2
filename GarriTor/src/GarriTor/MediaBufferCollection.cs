/*
 * A BlockingCollection limited to MediaBuffer<byte> types, whose constructors pass straight
 * through to the base class. Without a collection argument, the base class uses a FIFO
 * ConcurrentQueue and has no capacity limit.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
namespace GarriTor
{
	public class MediaBufferCollection<T> : BlockingCollection<T> where T : MediaBuffer<byte>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBufferCollection()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBufferCollection(IProducerConsumerCollection<T> collection) : base(collection)
		{
		}

		/// <summary>
		/// With a bound, Add blocks while the collection holds boundedCapacity items.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBufferCollection(int boundedCapacity) : base(boundedCapacity)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBufferCollection(IProducerConsumerCollection<T> collection, int boundedCapacity)
			: base(collection, boundedCapacity)
		{
		}
	}
}
