using System;

namespace Codec
{
	internal static partial class RateController
	{
		#region Fields (59) 

		public static int[] ScaleOffsets;
		internal static readonly uint[] BitLengths;
		public static int[] PrimaryIndices;
		public static int[] SecondaryIndices;
		public static readonly uint[] DistortionTable;
		public static RateController.SegmentHandler ActiveVersionState;
		public static RateController.BlockCopyHandler BlockTransfer;
		internal static readonly int[] CodeTableA;
		internal static readonly int[] CodeTableB;
		internal static readonly int[] RunLengthTable;
		internal static readonly int[] LevelTable;
		internal static readonly int[] SignTable;
		internal static int[] ScanOrder;
		internal static int[] ZigZagOrder;
		internal static int[] QuantTable;
		internal static readonly BitCursor[][] HuffmanTables;
		public static RateController.ShortPairOperation DefaultDecoderState;
		public static RateController.ShortPairCallback FrameBuffer;
		internal static readonly int[] ChromaOffsets;
		internal static readonly int[] ChromaScales;
		internal static readonly int[] LumaOffsets;
		internal static readonly int[] LumaScales;
		internal static readonly int[] MotionVectors;
		internal static readonly int[] BlockPattern;
		static int ActiveLevel;
		internal static readonly int[] LevelTable2;
		internal static double ElapsedSeconds;
		public static RateController.AlternateBufferTransform ActiveRateInfo;
		public static RateController.BufferTransform ActiveTimingInfo;
		public static double FrameDuration;
		public static int MaxQuality;
		public static int BandCount;
		public static readonly int[,] ScaleTable;
		public static readonly int[] QuantScales;
		public static readonly int[] DcPredictors;
		public static readonly int[] AcPredictors;
		public static readonly int[] ResidualBuffer;
		public static readonly int[] DefaultTable;
		public static readonly int[] BlockSizes;
		public static readonly int[] ChannelMap;
		internal static readonly uint[] BandWeights;
		public static readonly int[] PacketSizes;
		public static readonly BlockIndex[] StreamDescriptors;
		public static readonly CodeWordKind[] TrackDescriptors;
		internal static int[] ActivityTable;
		internal static int[] WidthTable;
		internal static int[] HeightTable;
		public static short[] ShortCoefficientsA;
		public static short[] ShortCoefficientsB;
		public static short[] ShortCoefficientsC;
		public static TextHelper[] SampleEntries;
		public static int EntryCount;
		public static TextHelper[] ExtraEntries;
		public static int ExtraEntryCount;
		public static int[] ChunkOffsets;
		public static int[] ChunkSizes;
		public static int ChunkCount;
		public static readonly int[][] SampleIndexTables;
		public static readonly int[][] SampleTimeTables;
		#endregion Fields 

		#region Methods (11) 

		// Public Methods (10) 

		public static ResultCode StartDecode(StreamState state, CodecRegistry2 registry, VideoSettings settings, int version, int flags)
		{
			ResultCode i = ResultCode.Ok;
			return i;
		}

		public static ResultCode ReadSample(CodecRegistry2 registry, ref VideoSettings settings, uint usage)
		{
			ResultCode result;
			// Values above int.MaxValue are rejected because usage is later compared as an int,
			// where they would wrap to negative.
			if (registry == null || settings == null || usage > NumericBounds.IntMaxValue)
				result = ResultCode.InvalidParameter;
			else if ((registry.Flags & RateLimits.CanEncode) == 0)
				result = ResultCode.Incapable;
			else
			{
				result = ResultCode.InvalidParameter;
				EncoderOptions options = new EncoderOptions();
				// Scanning stops after an entry with a negative Version has been read, which ends
				// the map list.
				for (int i = registry.Context.ConfigMapStart; options.Version >= 0; i++)
				{
					options = registry.Context.ConfigMaps[i];
					if (options.Version == (int)usage)
					{
						settings = new VideoSettings(options.Config);
						settings.Usage = usage;
						result = ResultCode.Ok;
						break;
					}
				}
			}
			return result;
		}

		public static ResultCode AdvanceCursor(StreamState state, VideoSettings settings)
		{
			ResultCode result;
			if (state == null || state.Registry == null || state.Timing == null || settings == null)
				result = ResultCode.InvalidParameter;
			else if ((state.Registry.Flags & RateLimits.CanEncode) == 0)
				result = ResultCode.Incapable;
			else
				result = state.Registry.Context.SetConfig(state.Timing.AlgorithmState, settings);
			// The result is stored even on failure so the caller can read the last status from the
			// state.
			if (state != null)
				state.Source = result;
			return result;
		}

		public static ChunkBuffer ResolveCurrent(StreamState state)
		{
			object headers = null;
			if (state != null)
			{
				// A null state returns null and records nothing, because there is nowhere to store
				// the status.
				if (state.Registry == null || state.Timing == null)
					state.Source = ResultCode.Error;
				else if ((state.Registry.Flags & RateLimits.CanEncode) == 0)
					state.Source = ResultCode.Incapable;
				else if (state.Registry.Context.GetHeaders == null)
					state.Source = ResultCode.Incapable;
				else
					headers = state.Registry.Context.GetHeaders(state.Timing.AlgorithmState);
			}
			return headers as ChunkBuffer;
		}

		public static ResultCode ForwardInvoke(IvfWriter writer, TrackBuilder image, long timestamp, uint duration, int flags, uint deadline)
		{
			ResultCode result;
			// A null image skips the duration check, while a real image needs a non-zero duration.
			if (writer == null || (image != null && duration == 0u))
				result = ResultCode.InvalidParameter;
			else if (writer.Header == null || writer.Footer == null)
				result = ResultCode.Error;
			else if ((writer.Header.Flags & RateLimits.CanEncode) == 0)
				result = ResultCode.Incapable;
			else
				result = writer.Header.Context.Encode(writer.Footer.AlgorithmState, image, timestamp, duration, flags, deadline);
			// The status is stored on the writer whether encoding succeeded or not.
			if (writer != null)
				writer.Config = result;
			return result;
		}

		public static ResultCode FinishWrite(StreamState state, ChunkBuffer buffer, uint padBefore, uint padAfter)
		{
			if (state == null || state.Timing == null)
				return ResultCode.InvalidParameter;
			if (buffer != null)
			{
				state.Timing.OutputState.Destination = buffer;
				state.Timing.OutputState.PadBefore = padBefore;
				state.Timing.OutputState.PadAfter = padAfter;
			}
			else
			{
				// Clearing keeps the existing Destination object and empties it, so Destination
				// must already be set.
				state.Timing.OutputState.Destination.data = null;
				state.Timing.OutputState.Destination.offsets[0] = 0;
				state.Timing.OutputState.PadBefore = 0u;
				state.Timing.OutputState.PadAfter = 0u;
			}
			return ResultCode.Ok;
		}

		public static PowerCalculator CommitEntry(IvfWriter writer, PowerCalculator iterator, ref int position)
		{
			object packet = null;
			if (writer != null)
			{
				if (writer.Header == null || writer.Footer == null)
					writer.Config = ResultCode.Error;
				else if ((writer.Header.Flags & RateLimits.CanEncode) == 0)
					writer.Config = ResultCode.Incapable;
				else
					packet = writer.Header.Context.GetOutput(writer.Footer.AlgorithmState, iterator, ref position);
			}

			PowerCalculator frame = packet as PowerCalculator;
			// Only packets whose Shape is 0 are moved into the caller's buffer.
			if (frame != null && (int)frame.Shape == 0)
			{
				byte[] destination = null;
				// A missing destination anywhere along the chain counts as no destination, so the
				// packet keeps its own buffer.
				try
				{
					destination = writer.Footer.OutputState.Destination.data;
				}
				catch (NullReferenceException)
				{
				}

				// A packet is copied into the caller's buffer only if it fits with both pads; for
				// example, 1000 bytes with 16 before and 16 after needs a capacity of at least
				// 1032.
				if (destination != null && frame.Context.Buffer.data != destination
					&& frame.Context.Buffer.offsets[0] + (long)writer.Footer.OutputState.PadBefore + (long)writer.Footer.OutputState.PadAfter <= writer.Footer.OutputState.Destination.offsets[0])
				{
					Array.Copy(frame.Context.Buffer.data, 0L, destination, (long)writer.Footer.OutputState.PadBefore, (long)frame.Context.Buffer.offsets[0]);
					frame.Context.Buffer.data = destination;
					// After the copy the packet length includes both pads, so 1000 becomes 1032.
					frame.Context.Buffer.offsets[0] += (int)(writer.Footer.OutputState.PadBefore + writer.Footer.OutputState.PadAfter);
				}

				// This also runs when the encoder already wrote straight into the caller's buffer.
				// The buffer then advances past the packet, so a capacity of 4096 minus a
				// 1032-byte packet leaves 3064 for the next one.
				if (destination != null && destination == frame.Context.Buffer.data)
				{
					writer.Footer.OutputState.Destination.data = destination;
					writer.Footer.OutputState.Destination.Offset = frame.Context.Buffer.offsets[0];
					writer.Footer.OutputState.Destination.offsets[0] -= frame.Context.Buffer.offsets[0];
				}
			}
			return (PowerCalculator)packet;
		}

		public static TrackBuilder FetchSetting(StreamState state)
		{
			object image = null;
			if (state != null)
			{
				if (state.Registry == null || state.Timing == null)
					state.Source = ResultCode.Error;
				else if ((state.Registry.Flags & RateLimits.CanEncode) == 0)
					state.Source = ResultCode.Incapable;
				else if (state.Registry.Context.GetPreview == null)
					state.Source = ResultCode.Incapable;
				else
					image = state.Registry.Context.GetPreview(state.Timing.AlgorithmState);
			}
			return image as TrackBuilder;
		}

		public static int TryPush(BlockTable table, PowerCalculator entry)
		{
			// Rows is the fill count and Columns the capacity; this returns 0 when stored and 1
			// when the table is full.
			if (table.Rows < table.Columns)
			{
				table.Entries[table.Rows++] = entry;
				return 0;
			}
			return 1;
		}

		public static PowerCalculator Dequeue(BlockTable table, PowerCalculator current, ref int position)
		{
			if (current == null)
			{
				// Count is the read position, so a null current restarts at the next unread entry.
				current = table.Entries[table.Count];
				position = table.Count;
			}
			// The entry returned is the one held before the position advances.
			object entry = current;
			if (position < table.Rows)
			{
				table.Count++;
				current = table.Entries[table.Count];
				position = table.Count;
			}
			else
			{
				entry = null;
			}
			return entry as PowerCalculator;
		}

		// Internal Methods (1) 

		internal static void Prepare(ChunkHeader header, int count, SymbolEntry[] symbols, sbyte[] tree, byte[] lengths, byte[] codes, uint[][] table, int[] values)
		{
			uint[] converted = new uint[values.Length];
			// Each int is cast in an unchecked context, so -1 becomes 4294967295.
			for (int r = 0; r < values.Length; r++)
				converted[r] = (uint)values[r];
			Prepare(header, count, symbols, tree, lengths, codes, table, converted);
		}
		#endregion Methods 
	}
}
