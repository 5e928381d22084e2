namespace Support
{
	internal static partial class BlockDecoder2
	{
		/// <summary>
		/// Reading the static-scene flag also clears it, so each detection is reported to the
		/// caller only once.
		/// </summary>
		public static int ReadStartOffset(DecoderState state)
		{
			int value = state.SceneFlag;
			state.SceneFlag = 0;
			return value;
		}

		public static void UpdateTrackStatus(ref DecoderState state)
		{
			DecoderState3 context = state.Context;
			// Each count is turned into a percentage of Bandwidth * NoiseFloor, which the
			// percentages treat as the per-frame total.
			int intraPercent = 100 * state.IntraCount / (context.Bandwidth * context.NoiseFloor);
			int typePercent = state.TypeCounts[2] * 100 / (context.Bandwidth * context.NoiseFloor);
			int skipPercent = state.SkipCount * 100 / (context.Bandwidth * context.NoiseFloor);

			// Once the flag is set, it stays set until skipping drops below 15%. A frame between
			// 15% and 25% skip neither clears the flag nor counts toward a new one.
			if (state.SceneFlag != 0)
			{
				if (skipPercent < 15)
				{
					state.SceneFlag = 0;
					state.SceneCounter = 0;
				}
				return;
			}

			// Detection waits until LowWord is above 7.
			if (state.Context.LowWord <= 7u)
				return;

			// A frame with enough intra content (at least 10% intra, and at least 15% intra plus
			// type 2) breaks the run of static frames.
			if (intraPercent >= 10 && intraPercent + typePercent >= 15)
			{
				state.SceneCounter = 0;
				return;
			}

			if (skipPercent < 25)
			{
				state.SceneCounter = 0;
				return;
			}

			// It takes 8 consecutive frames with at least 25% skipped blocks to raise the flag.
			state.SceneCounter++;
			if (state.SceneCounter >= 8)
			{
				state.SceneFlag = 1;
				state.SceneCounter = 0;
			}
		}

		internal static void AccumulateDuration(ref DecoderState state, ref uint length, byte[] buffer, ref uint flags)
		{
			if (state.Context.Shift == 0)
				ClearContext(ref state);

			RunDecodeLoop(ref state, ref length, buffer, ref flags);
			// Output length is in bytes, so it is charged to the budget at 8 bits per byte.
			state.BitBudget -= 8u * length;

			if (state.Context.Shift == 0)
			{
				// When Shift is 0, one frame's share of the target is credited back. For example,
				// Bitrate 800000 at RatePercent 50 and FrameRate 25 adds 16000 bits.
				double frameBits = state.Config.Bitrate * state.Config.RatePercent / 100;
				state.BitBudget += (long)(frameBits / state.Config.FrameRate);
			}
		}

		public static int DispatchSampleEntry(ref DecoderState state, uint flags, DataHandler handler, long duration, long timestamp)
		{
			DecoderState current = state;
			if (current == null)
				return -1;

			DecoderState3 context = current.Context;
			Timestamps timing = new Timestamps();

			TimeHelper2.SetStartTime(timing);

			// A full queue rejects the picture with -1 and nothing is stored.
			if (current.QueuedCount != 0 && current.QueuedCount >= current.Config.QueueSize)
				return -1;

			context.Window = handler.Frame;

			if (current.Config.Lookahead != 0)
			{
				// The slot defaults to the one just before the head, wrapping to the last slot.
				// While the queue is below QueueSize - 1 entries, the next free slot by count is
				// used instead.
				int index = current.QueueHead - 1;
				if (index == -1)
					index = current.Config.QueueSize - 1;
				if (current.QueuedCount < current.Config.QueueSize - 1)
					index = current.QueuedCount;

				Extent entry = current.Queue[index];
				entry.Duration = duration;
				entry.Timestamp = timestamp;
				entry.Flags = flags;
				DataHandler.Deliver(handler, entry.Extra);
				current.QueuedCount++;
			}
			else
			{
				// Without lookahead there is a single slot, which each submission overwrites.
				Extent entry = current.Queue[0];
				entry.Timestamp = timestamp;
				entry.Duration = duration;
				entry.Flags = flags;
				DataHandler.Deliver(handler, entry.Extra);
				current.QueuedCount = 1;
			}

			TimeHelper2.SetEndTime(timing);
			current.SubmitTime += (uint)TimeHelper2.GetDurationMicroseconds(timing);
			return 0;
		}

		public static int ProcessSampleTable(ref DecoderState state, ref uint flags, ref uint length, byte[] buffer, ref int reserved, ref long start, ref long end, int flush)
		{
			DecoderState current = state;
			if (current == null)
				return -1;

			DecoderState3 context = current.Context;
			Timestamps passTime = new Timestamps();
			Timestamps totalTime = new Timestamps();

			TimeHelper2.SetStartTime(totalTime);

			bool take;
			// A frame is taken when the queue is full, or when any frame is queued without
			// lookahead. Otherwise it is taken only on flush, which drains whatever remains.
			if (current.QueuedCount == current.Config.QueueSize && current.Config.QueueSize > 0)
				take = true;
			else if (current.Config.Lookahead == 0 && current.QueuedCount > 0)
				take = true;
			else if (flush == 0)
				return 0;
			else
				take = current.QueuedCount > 0;

			if (!take)
			{
				length = 0u;
				// In rate mode 1, the stream is ended at most once, the first time a flush finds
				// the queue empty.
				if (current.RateMode == 1 && current.StreamEnded == 0)
				{
					EndStream(ref current);
					current.StreamEnded = 1;
				}
				return -1;
			}

			Extent entry = current.Queue[current.QueueHead];
			current.StartOffset = entry.Duration;
			current.EndOffset = entry.Timestamp;

			// Deferral encodes the frame DeferDistance ahead of the head before the head itself.
			// The head is not advanced and the count is not reduced, so that frame stays queued.
			bool defer = current.Config.FixedOrder == 0
				&& current.Config.AllowDefer != 0
				&& current.PendingLayout != 0
				&& current.DeferDistance < current.QueuedCount
				&& current.Config.QueueSize != 0;

			if (defer)
			{
				// The deferred slot wraps around the ring, like the head does.
				current.DeferredIndex = (current.QueueHead + current.DeferDistance) % current.Config.QueueSize;
				if (current.Config.FilterStrength > 0)
				{
					EncoderContext.BuildSamples(current);
					// With filtering, the filtered picture is encoded, but it keeps the deferred
					// frame's timing and flags.
					entry = current.Filter;
					entry.Duration = current.Queue[current.DeferredIndex].Duration;
					entry.Timestamp = current.Queue[current.DeferredIndex].Timestamp;
					entry.Flags = current.Queue[current.DeferredIndex].Flags;
				}
				else
				{
					entry = current.Queue[current.DeferredIndex];
				}

				context.HighWord = (uint)current.DeferDistance;
				context.Shift = 1;
				context.Smoothing = 0;
				context.Coupling = 0;
				context.Phase = 0;
				current.PendingLayout = BitLayout.Deferred;
				current.DeferredHit = 0;
				current.DeferredNext = 0;
			}
			else
			{
				context.Phase = 1;
				if (current.Config.Lookahead != 0 && current.QueueHead == current.DeferredIndex)
				{
					current.DeferredHit = 1;
					current.DeferredIndex = -1;
				}
				else
				{
					current.DeferredHit = 0;
				}

				current.QueueHead = (current.QueueHead + 1) % current.Config.QueueSize;
				current.DeferredNext = current.QueueHead == current.DeferredIndex ? 1 : 0;
				current.QueuedCount--;
			}

			current.CurrentFrame = entry.Extra;
			current.SourceFrame = entry.Extra;
			current.FrameFlags = entry.Flags;
			start = current.StartOffset;
			end = current.EndOffset;
			flags = current.FrameFlags;

			if (context.Shift == 0)
			{
				if (current.LastStartOffset == 0L)
				{
					// Rates are computed as 1e7 divided by a time difference, so an interval of
					// 400000 gives 25 fps. The first frame uses its own end minus start.
					double rate = 1e+07 / (current.EndOffset - current.StartOffset);
					SetFrameRate(ref current, rate);
				}
				else
				{
					long interval = current.StartOffset - current.LastStartOffset;
					double rate = 1e+07 / interval;
					// Later frames are smoothed with weights of 7/8 for the old rate and 1/8 for
					// the new one.
					SetFrameRate(ref current, (7d * current.Config.FrameRate + rate) / 8d);
				}
				current.LastStartOffset = current.StartOffset;
			}

			if (current.StatsMode == 2)
			{
				UpdateTrackStatus(ref current);
				TimeHelper2.SetStartTime(passTime);
			}

			length = 0u;
			PrepareFrame();
			context.Index = BinaryChoice.Value1;
			context.Gain = (int)flags;

			if (current.RateMode == 1)
				RunConstantLoop(ref current, ref length, buffer, ref flags);
			else if (current.RateMode == 2)
				AccumulateDuration(ref current, ref length, buffer, ref flags);
			else
				RunDecodeLoop(ref current, ref length, buffer, ref flags);

			if (current.StatsMode == 2)
			{
				TimeHelper2.SetEndTime(passTime);
				uint elapsed = (uint)TimeHelper2.GetDurationMicroseconds(passTime);
				uint half = (uint)(elapsed / 2d);

				if (context.Index != BinaryChoice.Value0)
				{
					if (current.AverageTime != 0)
						current.AverageTime = (int)((7 * current.AverageTime + (long)elapsed) >> 3);
					else
						current.AverageTime = (int)elapsed;
				}

				if (half != 0u)
				{
					if (current.AverageHalfTime != 0)
						current.AverageHalfTime = (int)((7 * current.AverageHalfTime + (long)half) >> 3);
					else
						current.AverageHalfTime = (int)half;
				}
			}

			if (context.Order == 0)
				context.RightState.CopyFrom(context.LeftState);

			// Any produced output resets the context for the next frame.
			if (length > 0u)
			{
				context.Order = 1;
				context.Shift = 0;
				context.Smoothing = 0;
				context.Coupling = 1;
				context.Index = BinaryChoice.Value1;
			}

			current.Started = 1;
			TimeHelper2.SetEndTime(totalTime);
			current.EncodeTime += (uint)TimeHelper2.GetDurationMicroseconds(totalTime);

			if (current.LogEnabled != 0 && current.RateMode == 1 && context.Phase != 0)
				ResetState(ref current);

			return 0;
		}

		public static int HandleNoOp(ref int result, DataHandler handler, int first, int second, int third)
		{
			return 0;
		}

		public static int ApplyByteMask(ref int result, ref byte value, uint mask, uint shift, int[] first, int[] second, uint[] table)
		{
			return 0;
		}

		public static int MaskTransportByte(ref int result, ref byte value, uint mask, uint shift)
		{
			return 0;
		}

		public static int ComparePairStub(ref int result, FourModes first, FourModes second)
		{
			return 0;
		}

		public static int IsEmptyState(ref int result)
		{
			return 0;
		}

		public static int EnsureTextReady(ref int result)
		{
			return 0;
		}
	}
}
