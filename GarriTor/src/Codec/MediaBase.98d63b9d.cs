using System;
using System.Drawing;
using System.Text;
namespace Codec
{
	internal static class HandlerRegistry
	{
		public static RegistryEntry[] Handlers;

		public static ResultCode ParseStatus(FrameContext segment)
		{
			segment.Payload = new FrameStateBase();
			ResultCode result = (segment.Payload != null) ? ResultCode.Ok : ResultCode.MemoryError;
			segment.Header = new Session();
			return result;
		}

		public static ResultCode ProcessEntries(Timestamp info, FrameContext[] segments, int flags)
		{
			ResultCode result = ResultCode.Ok;
			// Needs segments to hold at least CodeEntries.Length - 1 entries; each must exist and
			// have a position of at least 376.
			for (int i = 0; i < CodeTables.CodeEntries.Length - 1; i++)
			{
				if (segments[i] == null)
				{
					result = ResultCode.MemoryError;
					break;
				}
				if (segments[i].Position < 376ul)
				{
					result = ResultCode.MemoryError;
					break;
				}
			}
			return result;
		}

		public static void BuildTrackStream(DecodeContext2 context, FrameContext segment)
		{
			context.Info = new DecodeContext(segment.Header);
			context.Info.Checksum = 200u;
			context.Info.Header = context.Reader;
			context.Info.Source = segment.Header;
			for (int i = 0; i < context.Info.Source.SegmentCount; i++)
			{
				context.Info.Source.Segments[i].Length = CodeTables.CodeEntries[i].Id;
			}
			context.Info.Source.Segments[0] = segment;
			context.Info.Source.StreamInfo.Hours = 16u;
			context.Info.Offset = context.Position;
			if (context.Buffer.Config != null)
			{
				context.Info.Source.Config = context.Buffer.Config;
				context.Buffer.Config = context.Info.Source.Config;
			}
		}

		public static byte[] ReadBuffer(FrameState state, uint length)
		{
			return null;
		}

		public static void ClearPending(Session session)
		{
		}

		public static ResultCode ResetDefaults(Session session)
		{
			return ResultCode.Ok;
		}

		public static ResultCode ReadSampleHeader(byte[] data, int offset, uint size, Timestamp info)
		{
			ResultCode result = ResultCode.Ok;
			info.Milliseconds = 0u;
			// The header fields read below end at offset+9, so fewer than 10 bytes is rejected
			// before any read; input with bit 0 of the first byte set is also rejected here.
			if (size < 10u || (data[offset] & 1) != 0)
			{
				return ResultCode.UnsupportedBitstream;
			}
			HandleRef header = new HandleRef(data, offset + 3);
			// Set once the size and bit checks pass, even if the sync bytes below then fail; width
			// and height are still filled in either way.
			info.Milliseconds = 1u;
			if (header.ByteAt(0) != 157 || header.ByteAt(1) != 1 || header.ByteAt(2) != 42)
			{
				result = ResultCode.UnsupportedBitstream;
			}
			// Width is the low 14 bits read little-endian from bytes 3 and 4 after the sync bytes, so
			// 0x80 then 0x02 gives 0x0280 = 640; height follows the same way.
			info.Minutes = (ushort)((header.ByteAt(3) + (header.ByteAt(4) << 8)) & 0x3FFF);
			info.Seconds = (ushort)((header.ByteAt(5) + (header.ByteAt(6) << 8)) & 0x3FFF);
			// Rejects only when both dimensions are zero; a single zero dimension passes.
			if ((info.Seconds | info.Minutes) == 0u)
			{
				result = ResultCode.UnsupportedBitstream;
			}
			return result;
		}

		public static ResultCode CheckNoPayload(Session session, Timestamp info)
		{
			return ResultCode.Ok;
		}

		public static ResultCode ValidateRecord(Session session, RecordHeader record)
		{
			return ResultCode.Error;
		}

		public static ResultCode ProcessPacket(Session session, byte[] data, int offset, uint size, DecoderState userState, int deadline)
		{
			ResultCode result = ResultCode.Ok;
			// Cleared first so a failed call never republishes the previous picture.
			session.ImageAvailable = 0;
			// A zero height marks the stream info as not yet parsed, so it is peeked only on the
			// first packet.
			if (session.StreamInfo.Seconds == 0u)
			{
				result = ((FrameStateBase)session).Header.Headers.PeekStreamInfo(data, offset, size, session.StreamInfo);
			}
			if (result == ResultCode.Ok && session.DeferAlloc != 0)
			{
				// Segment 0 is not allocated here.
				for (int i = 1; result == ResultCode.Ok && i < session.Segments.Length; i++)
				{
					Dimensions dimensions = new Dimensions();
					dimensions.Height = session.StreamInfo.Minutes;
					dimensions.Depth = session.StreamInfo.Seconds;
					session.Segments[i].Length = CodeTables.CodeEntries[i].Id;
					session.Segments[i].Position = CodeTables.CodeEntries[i].Size;
					session.Segments[i].Checksum = CodeTables.CodeEntries[i].Alignment;
					session.Segments[i].Flags = CodeTables.CodeEntries[i].Flags;
					// A zero table size means the size depends on the frame dimensions.
					if (session.Segments[i].Position == 0ul)
					{
						session.Segments[i].Position = CodeTables.CodeEntries[i].CalculateSize(dimensions, ((FrameStateBase)session).Position);
					}
					result = ParseStatus(session.Segments[i]);
				}
				if (result == ResultCode.Ok)
				{
					ClearPending(session);
				}
				// Cleared even when an allocation failed, so allocation is attempted once and not
				// retried.
				session.DeferAlloc = 0;
			}
			if (result == ResultCode.Ok && session.DecoderInitialized == 0)
			{
				result = ProcessEntries(session.StreamInfo, session.Segments, (int)((FrameStateBase)session).Position);
				if (result == ResultCode.Ok)
				{
					SourceContext config = new SourceContext();
					MacroblockEncoder.InitializeTables();
					config.Width = (int)session.StreamInfo.Minutes;
					config.Height = (int)session.StreamInfo.Seconds;
					config.Version = 9;
					config.PostProcess = 0;
					config.MaxThreads = (int)session.Config.Threads;
					object decoder = MacroblockEncoder.CreateState(config);
					// Defaults apply only when no post-processing config was set and the
					// post-processing flag is on.
					if (session.PostProcConfigSet == 0 && (((FrameStateBase)session).Position & RateLimits.UsePostProcessing) != 0L)
					{
						session.PostProcConfig.Flags = 3;
						session.PostProcConfig.DeblockingLevel = 4;
						session.PostProcConfig.NoiseLevel = 0;
					}
					if (decoder is DecoderState)
					{
						session.Decoder = decoder as DecoderState;
					}
					else
					{
						result = ResultCode.Error;
					}
				}
				// Marked even on failure, so decoder setup runs at most once.
				session.DecoderInitialized = 1;
			}
			if (result == ResultCode.Ok && session.Decoder != null)
			{
				BlockInfo frame = new BlockInfo();
				long timeStamp = 0L;
				long timeEndStamp = 0L;
				int postProcFlags = 0;
				int deblockingLevel = 0;
				int noiseLevel = 0;
				// Without the flag, zeros are passed and the frame is returned unprocessed.
				if ((((FrameStateBase)session).Position & RateLimits.UsePostProcessing) != 0L)
				{
					postProcFlags = session.PostProcConfig.Flags;
					deblockingLevel = session.PostProcConfig.DeblockingLevel;
					noiseLevel = session.PostProcConfig.NoiseLevel;
				}
				if (MacroblockEncoder.ReceiveCompressedData(session.Decoder, size, data, offset, (long)deadline) != 0)
				{
					result = ValidateRecord(session, session.Decoder.Common.Error);
				}
				if (result == ResultCode.Ok && MacroblockEncoder.GetRawFrame(session.Decoder, ref frame, ref timeStamp, ref timeEndStamp, deblockingLevel, noiseLevel, postProcFlags) == 0)
				{
					// Rounds up to a multiple of 16, e.g. 100 becomes 112.
					uint alignedWidth = (uint)((frame.Width + 15) & -16);
					uint alignedHeight = (uint)((frame.Height + 15) & -16);
					// The buffer gets one border on each side, so it is aligned size plus twice
					// the border.
					TrackBuilder.CreateWithBuffer(ref session.Image, MediaKind.I420, (uint)(alignedWidth + 2 * RateLimits.BorderInPixels), (uint)(alignedHeight + 2 * RateLimits.BorderInPixels), 1u, frame.Buffer);
					// The visible picture starts one border in, at its real, unaligned size.
					TrackBuilder.ComputeOffsets(session.Image, (uint)RateLimits.BorderInPixels, (uint)RateLimits.BorderInPixels, (uint)frame.Width, (uint)frame.Height);
					session.ImageAvailable = 1;
				}
			}
			return result;
		}

		public static TrackBuilder GetBufferObject(Session session, ref TrackBuilder iterator)
		{
			TrackBuilder image = null;
			// A picture is handed out only while the iterator is still null, so each one is
			// returned once.
			if (session.ImageAvailable != 0 && iterator == null)
			{
				image = session.Image;
				iterator = image;
			}
			return image;
		}

		public static ResultCode ApplyFilter(DecodeContext2 context, FrameContext segment, DecoderState state)
		{
			return ResultCode.Ok;
		}

		public static ResultCode CheckTrack(DecodeContext2 context, FrameContext segment)
		{
			return ResultCode.MemoryError;
		}

		public static ResultCode ValidateBuffer(TrackBuilder image, BlockInfo block)
		{
			return ResultCode.Ok;
		}

		public static ResultCode ReadRecordType(Session session, int control, byte[] data)
		{
			return ResultCode.Incapable;
		}

		public static ResultCode ReadChunkType(Session session, int control, byte[] data)
		{
			return ResultCode.Incapable;
		}

		public static ResultCode ScaleSampleRate(Session session, int control, byte[] data)
		{
			return ResultCode.Ok;
		}

		public static CodecRegistry2 CreateContext()
		{
			return new CodecRegistry2();
		}

		static HandlerRegistry()
		{
			RegistryEntry[] entries = new RegistryEntry[4];
			entries[0] = new RegistryEntry(1, new BlockData2(ReadRecordType));
			entries[1] = new RegistryEntry(2, new BlockData2(ReadChunkType));
			entries[2] = new RegistryEntry(3, new BlockData2(ScaleSampleRate));
			// The -1 entry with a null handler ends the table.
			entries[3] = new RegistryEntry(-1, null);
			Handlers = entries;
		}
	}
}
