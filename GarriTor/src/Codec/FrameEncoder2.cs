/*
 * Turns raw video frames into encoded byte arrays. Set Width, Height and PixelFormat, then call
 * TryInitialize once. It checks the size, scales the stored bitrate, allocates the picture and has
 * ConfigureStage build a session and writer on the shared cursor. After that, each ConvertFrame
 * call converts the frame to planar form and copies it into the picture. It then encodes the
 * picture and appends the produced chunks to the reusable state.Output buffer. The frame counter
 * decides whether stream headers are written first.
 */
using System;
using System.IO;
using GarriTor;
using GarriTor.Decoder;
using GarriTor.Encoder;
using GarriTor.Helpers;
using GarriTor.MP4Toolkit;
using GarriTor.Rtp;
using GarriTor.Timing;
using GarriTor.ColorSpace;
using GarriTor.Rtsp;
using GarriTor.Sdp;

namespace Codec
{
	internal sealed class FrameEncoder2
	{
		private BinaryWriter writer;

		public ColorFormat PixelFormat;

		public int Width;
		public int Height;

		private int outputLength;

		private TrackCursor cursor;

		private OutputBuffer config;

		private int frameCount;

		private byte[] headerBuffer;

		private byte[] trailerBuffer;

		private MacroBlock picture;

		private ResultCode lastResult;

		private int chunkState;

		private int dispatchOption;

		private EncoderRuntime.FrameState state;

		public void ApplySettings(WriterContext context)
		{
		}

		public static void ApplyDefaults(WriterContext context)
		{
		}

		public bool TryInitialize()
		{
			if (state.Initialized)
			{
				return true;
			}
			// Both sides must be at least 16 and even, so 16x16 passes while 17x16 or 14x16 is
			// rejected before anything is allocated.
			if (Width < 16 || Width % 2 != 0 || Height < 16 || Height % 2 != 0)
			{
				LogMessage(SDPUri.DecodeText(830203801, 14L, 4));
				return false;
			}
			cursor = new TrackCursor();
			// Scales the old bitrate by the ratio of new to old area before the old size is
			// overwritten; e.g. 1,000,000 at 640x480 becomes 1,000,000*76800/640/480 = 250,000 for
			// 320x240.
			config.Bitrate = (uint)(Width * Height * (long)config.Bitrate / config.Width / config.Height);
			config.Width = (uint)Width;
			config.Height = (uint)Height;
			// A null result is only logged with the dimensions; initialization carries on.
			if (MacroBlock.Allocate(ref picture, FrameType.Compact, (uint)Width, (uint)Height, 1u) == null)
			{
				LogMessage(StringDecoder.DecodeString(null, 0, 1857158811), Width, Height);
			}
			cursor.Input = state.Source;
			cursor.Descriptor = state.Source.Descriptor;
			cursor.Flags = 0L;
			cursor.Target.Buffer = config;
			lastResult = ConfigureStage(cursor, config);
			if (lastResult != ResultCode.Ok)
			{
				return false;
			}
			// Setting Initialized last means a failed attempt can be retried, while a later call
			// after success returns immediately.
			state.UsePicture = 1;
			chunkState = 0;
			state.Initialized = true;
			return true;
		}

		/// <summary>
		/// Creates a new session and writer context on every call and attaches them to the track,
		/// so any session already on the track is replaced.
		/// </summary>
		public static ResultCode ConfigureStage(TrackCursor track, OutputBuffer settings)
		{
			ResultCode result = ResultCode.Ok;
			SessionState2 session = new SessionState2();
			WriterContext context = new WriterContext(session);

			track.Session = session;
			track.Session.Capacity = 200u;
			track.Session.Input = track.Input;
			track.Session.Writer = context;
			track.Session.Flags = track.Flags;
			// When the track already has a target, the writer gets its own copy of the settings
			// and the target is repointed to that copy.
			if (track.Target.Buffer != null)
			{
				track.Session.Writer.Output = new OutputBuffer(settings);
				track.Target.Buffer = track.Session.Writer.Output;
			}

			OutputBuffer output = track.Session.Writer.Output;
			uint index = 0u;
			// Linear scan that stops at the matching ProfileId or at the first entry with Id 0,
			// whose table is then used as the fallback.
			while (TrackCursor.Profiles[index].Id != 0 && TrackCursor.Profiles[index].Id != output.ProfileId)
			{
				index++;
			}
			context.Profile = TrackCursor.Profiles[index].Table;
			context.Profile.Options = context.Defaults.Options;

			// Width*Height*3/2*2 equals three bytes per pixel, e.g. 921,600 for 640x480; small
			// frames such as 16x16 (768) are raised to the 4096 minimum.
			context.BufferSize = context.Output.Width * context.Output.Height * 3u / 2u * 2u;
			if (context.BufferSize < 4096u)
			{
				context.BufferSize = 4096u;
			}
			context.Buffer = new byte[context.BufferSize];
			context.Mode = BitFlags.DefaultMode;
			track.Session.Output.Buffer.Data = context.Buffer;
			track.Session.Output.Buffer.Lengths = new int[1];

			BlockCoder.InitializeOnce();
			// An open failure is returned as is; a stream that yields no encoder state gives
			// Partial.
			result = BlockCoder.OpenWriter(context, context.Output, context.Profile);
			if (result != ResultCode.Ok)
			{
				return result;
			}
			BlockCoder.PrepareStream(track.Session.Writer.Stream, track.Session.Writer.Output, track.Session.Writer.Profile);
			EncoderState encoder = BlockCoder.DecodeFrame(track.Session.Writer.Stream);
			if (encoder == null)
			{
				return ResultCode.Partial;
			}
			track.Session.Writer.Encoder = encoder;
			return result;
		}

		public static ResultCode DefaultResult(DecoderContext2 context)
		{
			ResultCode result = ResultCode.Ok;
			return result;
		}

		public byte[] ConvertFrame(byte[] frame)
		{
			ArraySegment<byte> planar;
			// YV12 input is used in place; RGB and RGBA are converted, and any other format
			// returns null before any state changes.
			if (PixelFormat == ColorFormat.YV12)
			{
				planar = new ArraySegment<byte>(frame);
			}
			else if (PixelFormat == ColorFormat.RGB)
			{
				planar = ColorSpaceConversion.RGBToYV12(new ArraySegment<byte>(frame), Width, Height);
			}
			else if (PixelFormat == ColorFormat.RGBA)
			{
				planar = ColorSpaceConversion.ARGBToYV12(new ArraySegment<byte>(frame), Width, Height);
			}
			else
			{
				return null;
			}
			ArrayCopier.Copy<Array, Array>(planar.Array, planar.Offset, picture.Data, picture.Offsets[0], planar.Count, 'ʛ', 693);

			// outputLength restarts at zero each frame, so state.Output is reused and only the
			// part written for this frame is returned.
			outputLength = 0;
			// Stream headers go in front of the first frame's data only.
			if (frameCount == 0)
			{
				cursor.WriteHeaders(config, 0u, state.Output, ref outputLength);
			}
			// A null picture is passed when UsePicture is zero. On failure frameCount is not
			// advanced.
			if (BlockCoder.DispatchStep(cursor, state.UsePicture != 0 ? picture : null, frameCount, 1u, dispatchOption, (uint)BitFlags.DispatchFlags) != ResultCode.Ok)
			{
				ReportFailure(cursor, StringDecoder.DecodeString(null, 4, 1857158837));
				return null;
			}

			chunkState = 0;
			int position = 0;
			Node chunk;
			while ((chunk = BlockCoder.ReadChunk(cursor, null, ref position)) != null)
			{
				chunkState = 1;
				// Only chunks with no marker are copied out; other kinds only print a console
				// message.
				if (chunk.Kind == MarkerKind.None)
				{
					// Reserves 12 bytes for the prefix plus the payload, growing to double or to
					// the exact need; e.g. 99,990 used + 50 in a 100,000 buffer grows it to
					// 200,000.
					if (outputLength + 12 + chunk.Payload.Unit.Sizes[0] > state.Output.Length)
						Array.Resize(ref state.Output, Math.Max(state.Output.Length * 2, outputLength + 12 + chunk.Payload.Unit.Sizes[0]));
					TrackCursor.WritePrefix(chunk, state.Output, ref outputLength);
					ArrayCopier.Copy<Array, Array>(chunk.Payload.Unit.Bytes, 0, state.Output, outputLength, chunk.Payload.Unit.Sizes[0], '̔', 826);
					outputLength += chunk.Payload.Unit.Sizes[0];
					continue;
				}
				string message;
				if (chunk.Kind == MarkerKind.Start && (chunk.Payload.Unit.Flags & BitFlags.KeyFrame) == 0)
				{
					message = SDPBandwidth.DecodeText(562048378, 15, null, 1);
				}
				else
				{
					message = SDPBandwidth.DecodeText(562048380, 11, null, 3);
				}
				ConsoleProxy.Write<string>(message, 598, 534);
			}

			frameCount++;
			// Copies exactly outputLength bytes so the caller does not hold the reused buffer.
			byte[] result = new byte[outputLength];
			Array.Copy(state.Output, result, outputLength);
			return result;
		}

		public ArraySegment<byte> ConvertSegment(ArraySegment<byte> segment)
		{
			// ConvertFrame reads the whole array from index 0, so the segment is first copied into
			// an array of exactly its length.
			byte[] source = new byte[segment.Count];
			Array.Copy(segment.Array, segment.Offset, source, 0, segment.Count);
			byte[] converted = ConvertFrame(source);
			if (converted == null)
				return default(ArraySegment<byte>);
			return new ArraySegment<byte>(converted);
		}

		internal static void LogMessage(string message, params object[] args)
		{
			ConsoleProxy.Write<string>(message, 424, 488);
			// Writes a line terminator when the message does not already end in a newline.
			if (SDPBandwidth.CharAt<string>(message, StringProxy.Length<string>(message, 162, 'Ø') - 1, 445, 387) != '\n')
			{
				Console.Write(MessageFormatter.Decode(5, 1525355579, 3, 7L));
			}
		}

		internal static void ReportFailure(TrackCursor track, string message)
		{
		}

		internal ResultCode ProcessSample(TrackCursor track, InputSource source, OutputBuffer output, int flags, int version)
		{
			ResultCode result = ResultCode.Ok;
			// Checks run in order and the first failure decides the result; only when all pass is
			// the track rebound and configured.
			if (version != 4 + BitFlags.HeaderSize)
			{
				result = ResultCode.Truncated;
			}
			else if (track == null || source == null || output == null)
			{
				result = ResultCode.Failed;
			}
			else if (source.Kind != BitFlags.VideoKind)
			{
				result = ResultCode.Truncated;
			}
			else if ((source.Flags & BitFlags.CapsBase) == 0)
			{
				result = ResultCode.NotFound;
			}
			else if ((flags & BitFlags.ModeSecondary) != 0 && (source.Flags & BitFlags.CapsSecondary) == 0)
			{
				result = ResultCode.NotFound;
			}
			else if ((flags & BitFlags.ModeInput) != 0 && (source.Flags & BitFlags.CapsInput) == 0)
			{
				result = ResultCode.NotFound;
			}
			else
			{
				// The track's input is replaced only in input mode; otherwise the existing input
				// is kept.
				if ((flags & BitFlags.ModeInput) != 0)
				{
					track.Input = source;
				}
				track.Descriptor = source.Descriptor;
				track.Session = null;
				track.Flags = flags;
				track.Target.Buffer = output;
				result = ConfigureStage(track, output);
				if (result == ResultCode.Ok)
				{
					if (track.Session != null)
					{
						track.Session.Input = track.Input;
					}
				}
				else
				{
					// On failure the track keeps the handler of the partly built session, or null.
					track.Handler = track.Session != null ? track.Session.Handler : null;
				}
			}
			// The result is stored on any non-null track, including when a later argument was
			// null.
			if (track != null)
			{
				track.Result = result;
			}
			return result;
		}

		public static ResultCode CreateDefault(InputSource source, OutputBuffer output, uint value)
		{
			return ResultCode.Ok;
		}

		public static ResultCode PassThrough(DecoderContext2 context, ResultCode result)
		{
			if (context != null)
			{
				context.Result = result;
			}
			return result;
		}

		/// <summary>
		/// code and args are not used; the context always receives Ok.
		/// </summary>
		public static ResultCode SetResult(DecoderContext2 context, int code, params object[] args)
		{
			ResultCode result = ResultCode.Ok;
			if (context != null)
			{
				context.Result = result;
			}
			return result;
		}

		public FrameEncoder2()
		{
			state = new EncoderRuntime.FrameState();
			// Starting output capacity; ConvertFrame enlarges it when a frame needs more.
			state.Output = new byte[100000];
			state.Source = new InputSource();
			config = new OutputBuffer();
			headerBuffer = new byte[(int)BitFlags.HeaderBufferSize];
			trailerBuffer = new byte[(int)BitFlags.TrailerBufferSize];
			picture = new MacroBlock();
		}

		[System.Security.SecuritySafeCritical]
		internal static object InstantiateType<TType>(TType type, object[] args, short key, char salt) where TType : Type
		{
			object instance = null;
			// The instance is created only when key XOR salt equals 80; otherwise null is
			// returned.
			if (((key ^ salt) - 80) == 0)
			{
				instance = Activator.CreateInstance(type, args);
			}
			return instance;
		}
	}
}
