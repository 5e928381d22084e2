/*
 * Wraps an OffsetBuffer with timing and frame metadata. Constructors either wrap a given buffer or
 * build one from a size, an array or an array slice. Each constructor stamps a UTC creation time.
 * DeepCopy duplicates the data and metadata into a new instance, while CopyMetaDataFrom copies
 * only the metadata onto this one. ResetVariables prepares an instance for reuse.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor
{
	public class MediaBuffer<T> where T : struct
	{
		/// <summary>
		/// The reference is fixed, but Offset and Count on the buffer itself stay mutable and are
		/// rewritten by ResetVariables.
		/// </summary>
		public readonly OffsetBuffer<T> Buffer;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly DateTime _creationTime;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TimeSpan _processingTime;

		public TimeSpan EndTime;
		public object ExtendedInfo;
		public bool IsDiscontinuity;
		public bool IsKeyFrame;
		public PackageType PackageType;
		public TimeSpan StartTime;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBuffer(OffsetBuffer<T> buffer)
		{
			EndTime = TimeSpan.Zero;
			StartTime = TimeSpan.Zero;
			// UTC time, so it is not affected by local clock or time-zone changes.
			_creationTime = DateTime.UtcNow;
			Buffer = buffer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBuffer(OffsetBuffer<T> buffer, TimeSpan startTime, TimeSpan endTime)
			: this(buffer)
		{
			StartTime = startTime;
			EndTime = endTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBuffer(int size)
			: this(new OffsetBuffer<T>(size))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBuffer(T[] array)
			: this(new OffsetBuffer<T>(array))
		{
		}

		/// <summary>
		/// Performs the same steps as chaining to the buffer constructor: zero the times, stamp
		/// creation, wrap the array, then apply the times.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBuffer(T[] array, TimeSpan startTime, TimeSpan endTime)
		{
			EndTime = TimeSpan.Zero;
			StartTime = TimeSpan.Zero;
			_creationTime = DateTime.UtcNow;
			Buffer = new OffsetBuffer<T>(array);
			StartTime = startTime;
			EndTime = endTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBuffer(T[] array, int offset, int count)
			: this(array, offset, count, TimeSpan.Zero, TimeSpan.Zero)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaBuffer(T[] array, int offset, int count, TimeSpan startTime, TimeSpan endTime)
		{
			EndTime = TimeSpan.Zero;
			StartTime = TimeSpan.Zero;
			_creationTime = DateTime.UtcNow;
			Buffer = new OffsetBuffer<T>(array, offset, count);
			StartTime = startTime;
			EndTime = endTime;
		}

		public TimeSpan Duration
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For example, start 1.00 s and end 1.04 s give 40 ms; an end time before the
				// start time gives a negative duration.
				return EndTime - StartTime;
			}
		}

		public DateTime CreationTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _creationTime;
			}
		}

		public TimeSpan ProcessingTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _processingTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_processingTime = value;
			}
		}
		/// <summary>
		/// Only the times and the buffer view are reset; flags, PackageType, ExtendedInfo and
		/// ProcessingTime keep their values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetVariables()
		{
			StartTime = TimeSpan.Zero;
			EndTime = TimeSpan.Zero;
			Buffer.Offset = 0;
			// Restores a view over the whole underlying array, starting from index 0.
			Buffer.Count = Buffer.GetArrayLength();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			var result = new StringBuilder("");
			result.Append(string.Format(@"MediaSampleStart: {0}; Stop: {1}; KeyFrame: {2}; ", StartTime, EndTime, IsKeyFrame));
			// Buffer can only be null if a null OffsetBuffer was passed to a constructor.
			if (Buffer == null)
			{
				result.Append(@"Buffer is Null");
				return result.ToString();
			}

			result.Append(@"Buffer: ");
			return result.Append(Buffer.ToString()).ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MediaBuffer<T> DeepCopy()
		{
			// ExtendedInfo is shared by reference; ProcessingTime is not carried over, and the
			// copy gets a new creation time.
			var result =
				new MediaBuffer<T>(Buffer.DeepCopy(), StartTime, EndTime)
				{
					ExtendedInfo = ExtendedInfo,
					PackageType = PackageType,
					IsKeyFrame = IsKeyFrame,
					IsDiscontinuity = IsDiscontinuity
				};

			return result;
		}

		/// <summary>
		/// Leaves Buffer, ProcessingTime and CreationTime untouched and returns this so calls can
		/// be chained.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MediaBuffer<T> CopyMetaDataFrom(MediaBuffer<T> source)
		{
			StartTime = source.StartTime;
			EndTime = source.EndTime;
			IsKeyFrame = source.IsKeyFrame;
			IsDiscontinuity = source.IsDiscontinuity;
			PackageType = source.PackageType;
			ExtendedInfo = source.ExtendedInfo;
			return this;
		}
	}
}
