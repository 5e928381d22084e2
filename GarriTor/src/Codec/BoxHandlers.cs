/*
 * Static codec handlers. PeekStreamInfo checks a header and reads two 14-bit sizes, while Decode
 * moves a decoder object through setup stages that run lazily. Decode fills Pool from the data
 * while Pool.Ticks is zero. While Mode is nonzero, it copies per-track values from TrackTable.cht
 * into Items and initializes each channel. While Version is zero, it validates the channels and
 * builds a DecodeContext through BlockReconstructor. Only once State exists does it process data
 * and size Tracker, then set Seed to 1 so GetFrame can hand out Tracker.
 */
using System;

namespace Codec
{
	internal static class BoxHandlers
	{
		/// <summary>
		/// Built in the static constructor, this table ends with an entry whose code is -1 and
		/// whose handler is null.
		/// </summary>
		public static HandlerEntry[] Handlers;

		/// <summary>
		/// Decode calls this for each item from index 1 and stops on a non-Ok result, though this
		/// method always returns Ok.
		/// </summary>
		public static ResultCode InitializeChannel(ChannelSettings channel)
		{
			channel.chs = new SessionState2();
			channel.chr = new RandomSource();
			return ResultCode.Ok;
		}

		public static ResultCode ValidateChannels(TimingInfo timing, ChannelSettings[] channels, int flags)
		{
			ResultCode result = ResultCode.Ok;
			// Walks channels in step with TrackTable.cht but skips its last entry, so channels
			// needs at least cht.Length - 1 slots. The first null channel ends the walk with
			// Partial, as does a channel whose Ⴃ is below 376 when the matching table entry has no
			// yb.
			for (int index = 0; index < TrackTable.cht.Length - 1; index++)
			{
				if (channels[index] == null)
				{
					result = ResultCode.Partial;
					break;
				}
				if (TrackTable.cht[index].yb == null)
				{
					EqualityHelper helper = new EqualityHelper();
					helper.Right = timing.Milliseconds;
					helper.Hash = timing.Ticks;
					if (channels[index].Ⴃ < 376ul)
					{
						result = ResultCode.Partial;
						break;
					}
				}
			}
			return result;
		}

		public static void AttachConnection(StreamInfo info, ChannelSettings channel)
		{
			// The channel's RandomSource is also stored in Ⴐ, so the loop below writes into that
			// source's items. It reads TrackTable.cht at each index up to ItemCount.
			info.Timing = new Connection(channel.chr);
			info.Timing.Ⴄ = 200u;
			info.Timing.Ⴃ = info.Header;
			info.Timing.Ⴐ = channel.chr;
			for (int index = 0; index < info.Timing.Ⴐ.ItemCount; index++)
			{
				info.Timing.Ⴐ.Items[index].Ⴄ = TrackTable.cht[index].Ⴄ;
			}
			// Slot 0 is replaced by the passed channel after the loop. The table value written at
			// index 0 therefore went to the item that was there before.
			info.Timing.Ⴐ.Items[0] = channel;
			info.Timing.Ⴐ.Pool.Seconds = 16u;
			info.Timing.Ⴍ = info.Length;
			// When Ⴈ is set, its options move onto the source and the attributes point at the same
			// object. When Ⴈ is null, nothing changes.
			if (info.Attributes.Ⴈ != null)
			{
				info.Timing.Ⴐ.Options = info.Attributes.Ⴈ;
				info.Attributes.Ⴈ = info.Timing.Ⴐ.Options;
			}
		}

		public static byte[] GetData(WriterContext context, uint size)
		{
			return null;
		}

		public static void Release(RandomSource decoder)
		{
		}

		public static ResultCode Destroy(RandomSource decoder)
		{
			return ResultCode.Ok;
		}

		public static ResultCode PeekStreamInfo(byte[] data, int offset, uint length, TimingInfo timing)
		{
			ResultCode result = ResultCode.Ok;
			timing.Count = 0u;
			// At least 10 bytes are required, and the low bit of the first byte must be clear.
			// Count becomes 1 only after this check passes.
			if (length < 10u || (data[offset] & 1) != 0)
			{
				return ResultCode.Invalid;
			}
			// Reads start three bytes in: the marker spans offset+3 to offset+5 and the sizes span
			// offset+6 to offset+9, which fits the 10-byte minimum.
			ByteBuffer reader = new ByteBuffer(data, offset + 3);
			timing.Count = 1u;
			// A wrong first marker byte returns at once. A mismatch in the next two bytes only
			// marks the result Invalid, and the sizes are still read.
			if (reader.ႠႨ(0) != 157)
			{
				return ResultCode.Invalid;
			}
			if (reader.ႠႨ(1) != 1 || reader.ႠႨ(2) != 42)
			{
				result = ResultCode.Invalid;
			}
			// Sizes are the low 14 bits of 16-bit little-endian fields, e.g. bytes 0x80, 0x02 give 640.
			timing.Milliseconds = (ushort)((reader.ႠႨ(3) + (reader.ႠႨ(4) << 8)) & 0x3FFF);
			timing.Ticks = (ushort)((reader.ႠႨ(5) + (reader.ႠႨ(6) << 8)) & 0x3FFF);
			// Both sizes being zero is rejected. A single zero size passes.
			if ((timing.Ticks | timing.Milliseconds) == 0u)
			{
				result = ResultCode.Invalid;
			}
			return result;
		}

		public static ResultCode GetStreamInfo(RandomSource decoder, TimingInfo timing)
		{
			return ResultCode.Ok;
		}

		public static ResultCode UpdateHeader(RandomSource decoder, ႰႤႥ header)
		{
			ResultCode result = ResultCode.Ok;
			return result;
		}

		public static ResultCode Decode(RandomSource decoder, byte[] data, int offset, uint length, DecodeContext context, int deadline)
		{
			ResultCode result = ResultCode.Ok;
			// Cleared first, so GetFrame yields nothing unless this call reaches the end.
			decoder.Seed = 0;
			// Pool is parsed from the stream only while Ticks is zero, so later calls reuse the
			// parsed values.
			if (decoder.Pool.Ticks == 0u)
			{
				result = ((SessionState2)decoder).Ⴃ.bys.Ⴅ(data, offset, length, decoder.Pool);
			}
			if (result == ResultCode.Ok && decoder.Mode != 0)
			{
				// Index 0 is skipped. When an item's Ⴃ is zero after copying, it falls back to the
				// table entry's yb result.
				for (int index = 1; index < decoder.Items.Length; index++)
				{
					EqualityHelper helper = new EqualityHelper();
					helper.Right = decoder.Pool.Milliseconds;
					helper.Hash = decoder.Pool.Ticks;
					decoder.Items[index].Ⴄ = TrackTable.cht[index].Ⴄ;
					decoder.Items[index].Ⴃ = TrackTable.cht[index].Ⴐ;
					decoder.Items[index].chq = TrackTable.cht[index].Ⴈ;
					decoder.Items[index].Ⴍ = TrackTable.cht[index].Ⴓ;
					if (decoder.Items[index].Ⴃ == 0ul)
					{
						decoder.Items[index].Ⴃ = TrackTable.cht[index].yb(helper, ((SessionState2)decoder).Ⴍ);
					}
					result = InitializeChannel(decoder.Items[index]);
					if (result != ResultCode.Ok)
					{
						break;
					}
				}
				if (result == ResultCode.Ok)
				{
					// Mode returns to 0 only if every item was set up, so a failure repeats the
					// whole setup on the next call.
					Release(decoder);
					decoder.Mode = 0;
				}
			}
			if (result != ResultCode.Ok)
			{
				return result;
			}
			// Version becomes 1 even if validation or creation fails, so this block runs once per
			// decoder.
			if (decoder.Version == 0)
			{
				result = ValidateChannels(decoder.Pool, decoder.Items, (int)((SessionState2)decoder).Ⴍ);
				if (result == ResultCode.Ok)
				{
					FrameCounters counters = new FrameCounters();
					BlockReconstructor.Ⴅ();
					counters.Left = (int)decoder.Pool.Milliseconds;
					counters.Top = (int)decoder.Pool.Ticks;
					counters.Right = 9;
					counters.Bottom = 0;
					counters.Padding = (int)decoder.Options.Ⴅ;
					object created = BlockReconstructor.ႥႥ(counters);
					// The fixed values 3, 4 and 0 feed level, filter type and sharpness below.
					if (decoder.Index == 0 && (((SessionState2)decoder).Ⴍ & BitFlags.pc) != 0L)
					{
						decoder.Config.Ⴗ = 3;
						decoder.Config.Ⴃ = 4;
						decoder.Config.Ⴐ = 0;
					}
					if (created is DecodeContext)
					{
						decoder.State = created as DecodeContext;
					}
					else
					{
						result = ResultCode.Pending;
					}
				}
				decoder.Version = 1;
			}
			if (result != ResultCode.Ok || decoder.State == null)
			{
				return result;
			}
			DecoderContext frameInfo = new DecoderContext();
			long firstStamp = 0L;
			long secondStamp = 0L;
			int level = 0;
			int filterType = 0;
			int sharpness = 0;
			if ((((SessionState2)decoder).Ⴍ & BitFlags.pc) != 0L)
			{
				level = decoder.Config.Ⴗ;
				filterType = decoder.Config.Ⴃ;
				sharpness = decoder.Config.Ⴐ;
			}
			// A zero return leaves Seed at 0 and passes the current result through.
			if (BlockReconstructor.Ⴍ(decoder.State, length, data, offset, deadline) == 0)
			{
				return result;
			}
			result = UpdateHeader(decoder, decoder.State.Ⴐ.Ⴃ);
			if (result != ResultCode.Ok)
			{
				return result;
			}
			BlockReconstructor.Ⴗ(decoder.State, ref frameInfo, ref firstStamp, ref secondStamp, filterType, sharpness, level);
			// Sizes round up to a multiple of 16; for example, 100 becomes 112 and 112 stays 112.
			// Tracker then adds a ႳႭ border on each side, and the visible area is placed at that
			// border offset.
			uint alignedWidth = (uint)(frameInfo.ta + 15 & -16);
			uint alignedHeight = (uint)(frameInfo.tc + 15 & -16);
			MacroBlock.Ⴓ(ref decoder.Tracker, FrameType.Compact, (uint)(alignedWidth + 2 * BitFlags.ႳႭ), (uint)(alignedHeight + 2 * BitFlags.ႳႭ), 1u, frameInfo.tl);
			MacroBlock.Ⴍ(decoder.Tracker, (uint)BitFlags.ႳႭ, (uint)BitFlags.ႳႭ, (uint)frameInfo.ta, (uint)frameInfo.tc);
			decoder.Seed = 1;
			return result;
		}

		public static MacroBlock GetFrame(RandomSource decoder, ref MacroBlock previous)
		{
			MacroBlock result = null;
			// A frame is handed out only after a completed Decode and only while previous is null.
			// A repeat call that passes the returned frame gets null.
			if (decoder.Seed != 0 && previous == null)
			{
				result = decoder.Tracker;
				previous = result;
			}
			return result;
		}

		public static ResultCode SetReference(StreamInfo info, ChannelSettings channel, DecodeContext context)
		{
			ResultCode result = ResultCode.Ok;
			return result;
		}

		public static ResultCode Reset(StreamInfo info, ChannelSettings channel)
		{
			ResultCode result = ResultCode.Partial;
			return result;
		}

		public static ResultCode CopyFrame(MacroBlock frame, DecoderContext context)
		{
			ResultCode result = ResultCode.Ok;
			return result;
		}

		public static ResultCode HandleControl1(RandomSource decoder, int code, byte[] data)
		{
			return ResultCode.Failed;
		}

		public static ResultCode HandleControl2(RandomSource decoder, int code, byte[] data)
		{
			return ResultCode.Failed;
		}

		public static ResultCode HandleControl3(RandomSource decoder, int code, byte[] data)
		{
			return ResultCode.Ok;
		}

		public static InputSource CreateInput()
		{
			InputSource result = new InputSource();
			return result;
		}

		static BoxHandlers()
		{
			// Codes 1 and 2 map to handlers that return Failed, and code 3 maps to one that
			// returns Ok.
			Handlers = new HandlerEntry[]
			{
				new HandlerEntry(1, new SeekHandler(HandleControl1)),
				new HandlerEntry(2, new SeekHandler(HandleControl2)),
				new HandlerEntry(3, new SeekHandler(HandleControl3)),
				new HandlerEntry(-1, null)
			};
		}
	}
}
