/*
 * Collects RTP packets into frames by timestamp and releases one frame per call once it is
 * complete, old enough and free of sequence gaps. AddPacket finds or creates the frame for a
 * packet's timestamp, and FindCompleteFrame looks only at the earliest frame in RTP order: it
 * returns it, leaves it, or drops it as late. With AdaptiveExpiry on, dropped frames are parked in
 * Dropped. A later packet for a parked frame revives it and raises FrameExpiry, while each
 * released frame's age pulls FrameExpiry toward a running average. The Dropped lock is always
 * taken inside the lock on Jitter.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Rtp
{
	[DebuggerDisplay("Total Frame Count {Count}, Completed Count {CompleteCount}")]
	public class JitterBuffer<T> where T : RtpFrame, new()
	{
		/// <summary>
		/// When true, late frames are parked in Dropped and FrameExpiry adapts to completion times
		/// through CheckAdaptiveBuffer and UpdateAverage.
		/// </summary>
		public bool AdaptiveExpiry;
		/// <summary>
		/// Multiplier on FrameExpiry giving the age past which parked frames are purged once more
		/// than four are held.
		/// </summary>
		public double AdaptiveMaximumThreshold;
		/// <summary>
		/// Multiplier applied to a revived frame's age to set the new FrameExpiry.
		/// </summary>
		public double AdaptiveOvershootFactor;
		public bool CheckFrameComplete;
		public bool CheckGaps;
		/// <summary>
		/// Frames removed as late, keyed by timestamp; only filled when AdaptiveExpiry is on.
		/// </summary>
		protected Dictionary<int, T> Dropped;
		public TimeSpan FrameExpiry;
		/// <summary>
		/// Frames still being assembled, in arrival order; the list is also the lock object for the
		/// buffer's state.
		/// </summary>
		protected List<T> Jitter;
		public TimeSpan MinimumFrameAge;
		public string Name;
		public bool SkipLateOrIncompleteFrames;

		/// <summary>
		/// Running average of released frame ages in milliseconds, seeded with FrameExpiry when the
		/// first packet arrives.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private double averageFrameCompletionMilliseconds;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private long packetsAdded;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PlayoutBuffer playout;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int previousDroppedTimestamp;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private int previousTimestamp;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private long droppedFrames;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JitterBuffer()
		{
			AdaptiveMaximumThreshold = 5;
			AdaptiveOvershootFactor = 1.2;
			CheckFrameComplete = true;
			CheckGaps = true;
			Dropped = new Dictionary<int, T>();
			FrameExpiry = TimeSpan.FromMilliseconds(1000);
			MinimumFrameAge = TimeSpan.FromMilliseconds(10);
			SkipLateOrIncompleteFrames = true;
			Jitter = new List<T>();
		}

		public long DroppedFrames
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return droppedFrames;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private set
			{
				droppedFrames = value;
			}
		}

		public int Count
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				lock (Jitter)
				{
					return Jitter.Count;
				}
			}
		}

		public int CompleteCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				var total = 0;

				lock (Jitter)
				{
					foreach (var frame in Jitter)
					{
						if (frame.IsFrameComplete || !CheckFrameComplete)
						{
							// Only frames past the full FrameExpiry are counted, so frames that
							// FindCompleteFrame may release early through MinimumFrameAge are not
							// included.
							if (frame.Age >= FrameExpiry) total++;
						}
					}
				}

				return total;
			}
		}

		/// <summary>
		/// Optional; when set, each newly created frame gets its presentation time from it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPlayoutBuffer(PlayoutBuffer playoutBufferToUse)
		{
			playout = playoutBufferToUse;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual T AddPacket(RtpPacket p)
		{
			return AddPacket<T>(p);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		// ReSharper disable once UnusedParameter.Local
		private void frame_OnFrameComplete(object sender)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual T AddPacket<T1>(RtpPacket p) where T1 : T
		{
			if (packetsAdded == 0) averageFrameCompletionMilliseconds = FrameExpiry.TotalMilliseconds;

			packetsAdded++;
			T result = null;

			lock (Jitter)
			{
				var frame = Jitter.Find(f => f.Timestamp == p.Timestamp);

				// CheckAdaptiveBuffer runs only when no live frame matches; a revived frame it
				// returns is already back in Jitter, so the else branch's Single finds it and the
				// packet joins it.
				if (frame == null && (CheckAdaptiveBuffer(p) == null))
				{
					result = Activator.CreateInstance<T1>();
					result.SetExpiry(FrameExpiry, TimeSpan.Zero);
					result.AddPacket(p);
					Jitter.Add(result);

					if (playout != null) playout.SetPresentationTime(result);
				}
				else
				{
					result = Jitter.Single(f => f.Timestamp == p.Timestamp);
					result.AddPacket(p);
				}
			}

			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ContainsFrame(int timestamp)
		{
			lock (Jitter)
			{
				return Jitter.Find(f => f.Timestamp == timestamp) != null;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Clear()
		{
			lock (Jitter)
			{
				Jitter.Clear();
				Dropped.Clear();
				// Only frames and the drop count are reset; FrameExpiry and the running average
				// keep their adapted values.
				DroppedFrames = 0;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual RtpFrame FindCompleteFrame()
		{
			lock (Jitter)
			{
				// Each call examines only the first frame in the order below, sorted relative to
				// Jitter[0]: with Jitter[0] at int.MaxValue - 10 and another frame at int.MinValue
				// + 5, the unchecked difference is 16, so the wrapped frame sorts after it.
				RtpFrame returnFrame = null;

				// Frames are taken in RTP time order, not arrival order; the difference to the
				// first frame keeps that order across a timestamp wrap.
				foreach (var kvp in Jitter.OrderBy(f => unchecked(f.Timestamp - Jitter[0].Timestamp)))
				{
					if (kvp.IsFrameComplete || !CheckFrameComplete)
					{
						// Old enough means past FrameExpiry, or past MinimumFrameAge when that is
						// nonzero; a zero MinimumFrameAge disables the early path.
						if (kvp.Age >= FrameExpiry ||
						    (kvp.Age >= MinimumFrameAge && MinimumFrameAge != TimeSpan.Zero))
						{
							if (!kvp.HasSequenceGaps ||
							    (kvp.HasSequenceGaps && !CheckGaps))
							{
								returnFrame = kvp;
								// Recorded so CheckAdaptiveBuffer refuses to revive frames older
								// than the last one released.
								previousTimestamp = kvp.Timestamp;
								UpdateAverage(kvp.Age);
								break;
							}
						}
					}

					// A frame that is not ready stays and blocks later frames unless skipping is
					// on and it is both IsExpired and older than FrameExpiry.
					if (!SkipLateOrIncompleteFrames ||
					    !kvp.IsExpired ||
					    kvp.Age <= FrameExpiry) break;
					
					Trace.WriteLine($"{Name}: Skipping incomplete frame {kvp.Timestamp}");
					Jitter.RemoveAll(f => f.Timestamp == kvp.Timestamp);
					DroppedFrames++;

					if (AdaptiveExpiry)
					{
						lock (Dropped)
						{
							Dropped.Add(kvp.Timestamp, kvp);
							previousDroppedTimestamp = kvp.Timestamp;
						}
					}
					else
					{
						previousTimestamp = kvp.Timestamp;
					}

					// After a drop the call returns null; the next call examines the following
					// frame.
					return null;
				}

				if (returnFrame != null) Jitter.RemoveAll(f => f.Timestamp == returnFrame.Timestamp);

				return returnFrame;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private T CheckAdaptiveBuffer(RtpPacket p)
		{
			if (!AdaptiveExpiry) return null;

			// While more than four frames are parked, one older than FrameExpiry times
			// AdaptiveMaximumThreshold is purged per pass, for example 1000 ms times 5 gives 5000
			// ms.
			while (Dropped.Count > 4)
			{
				var droppedFound = false;

				foreach (var f in Dropped.Values)
				{
					if (f.Age > TimeSpan.FromMilliseconds(FrameExpiry.TotalMilliseconds * AdaptiveMaximumThreshold))
					{
						Trace.WriteLine("Increased expiry threshold");
						Dropped.Remove(f.Timestamp);
						droppedFound = true;

						break;
					}
				}

				if (!droppedFound) break;
			}

			if (!Dropped.ContainsKey(p.Timestamp)) return null;

			// A packet for a parked frame older than the last released frame is discarded with it,
			// and the caller starts a new frame for the packet.
			if (previousTimestamp > p.Timestamp)
			{
				Dropped.Remove(p.Timestamp);
				return null;
			}

			lock (Dropped)
			{
				var f = Dropped[p.Timestamp];
				Dropped.Remove(p.Timestamp);
				Jitter.Add(f);
				// The late packet shows frames need longer: a frame revived at age 1500 ms with
				// overshoot 1.2 sets expiry to 1800 ms.
				FrameExpiry = TimeSpan.FromMilliseconds(f.Age.TotalMilliseconds * AdaptiveOvershootFactor);
				Trace.WriteLine(string.Format("Adaptively increased expiry threshold to {0}", FrameExpiry));

				return f;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateAverage(TimeSpan value)
		{
			if (!AdaptiveExpiry) return;

			var milliseconds = value.TotalMilliseconds;
			// Moving average with weight 1/16: an average of 1000 ms and a frame age of 200 ms
			// gives 1000 + 0.0625 × (200 − 1000) = 950 ms.
			averageFrameCompletionMilliseconds += 0.0625*(milliseconds - averageFrameCompletionMilliseconds);
			FrameExpiry = TimeSpan.FromMilliseconds(averageFrameCompletionMilliseconds);
		}
	}
}
