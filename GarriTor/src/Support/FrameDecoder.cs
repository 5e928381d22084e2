/*
 * Decodes one packet at a time into a planar 4:2:0 image and can convert it to RGB or RGBA.
 * Initialize must run first, because it builds the session and reader and runs the dispatcher's
 * state machine. DecodeFrame then hands each packet to the dispatcher, fetches the decoded frame
 * and repacks its three planes into one tightly packed buffer.
 */
using System;

namespace Support
{
	internal sealed class FrameDecoder
	{
		internal ClockInfo OutputSize;

		internal DecodingSession Session;

		internal int DataLength;

		internal ProtocolState Reader;

		public GarriTor.ColorSpace.ColorFormat OutputFormat;

		private bool busy;

		private int dispatchMode;

		/// <summary>
		/// Persists across calls: its length is the start offset into each packet, and its position
		/// is incremented once per call.
		/// </summary>
		private GarriTor.Sdp.SDPAttribute.ParseCursor cursor;

		public FrameDecoder()
		{
			cursor = new GarriTor.Sdp.SDPAttribute.ParseCursor();
			OutputSize = new ClockInfo();
			dispatchMode = 5;
		}

		public byte[] DecodeFrame(byte[] data, int count)
		{
			DashUriSource reference = null;
			ParamBlock parameters = new ParamBlock();
			byte[] output = null;

			cursor.flags = (uint)count;
			cursor.position = cursor.position + 1;

			// Rejects a count larger than the bytes left after cursor.length.
			if (data.Length - cursor.length < (long)(ulong)cursor.flags)
			{
				Fail(GarriTor.Network.UPnpMappingOperation.Ⴐ(29, 363468024, 3));
			}

			if ((int)RequestDispatcher.ProcessPacket(Session, data, cursor.length, cursor.flags, parameters, 0) != 0)
			{
				Fail(GarriTor.Timing.ThisThread.Ⴀ(1747624892, null, 6));
			}

			DashUriSource frame = RequestDispatcher.InvokeResponseHandler(Session, ref reference);
			if (frame != null)
			{
				// Holds luma plus two quarter-size chroma planes: BlockSize 4 and Height 8 give 4
				// × (8 + 4) = 48 bytes, split 32 + 8 + 8.
				output = new byte[(long)(frame.BlockSize * (frame.Height + (frame.Height >> 1)))];
				OutputSize.Sequence = frame.BlockSize;
				OutputSize.Fraction = frame.Height;

				int target = 0;
				// Planes are written in source order 0, 2, 1, so the second and third are swapped;
				// the YV12 conversions below take this buffer.
				for (uint plane = 0u; plane < 3u; plane++)
				{
					uint source;
					if (plane == 0u)
					{
						source = 0u;
					}
					else if (plane == 1u)
					{
						source = 2u;
					}
					else
					{
						source = 1u;
					}

					int rowLength = (int)(frame.Height >> (source == 0u ? 0 : 1));
					Array planeData = frame.Output;
					int offset = frame.LineOffsets[source];
					uint rows = frame.BlockSize >> (plane == 0u ? 0 : 1);

					for (uint row = 0u; row < rows; row++)
					{
						// Source rows advance by the plane's LineSteps stride, while target rows
						// are packed back to back by rowLength.
						GarriTor.Network.UPnpServiceEndpoint.Ⴓ<Array, Array>((byte[])(object)planeData, offset, output, target, rowLength, 128, 243);
						offset += frame.LineSteps[source];
						target += rowLength;
					}
				}
			}

			if (output == null)
			{
				return output;
			}

			if (OutputFormat == GarriTor.ColorSpace.ColorFormat.RGB)
			{
				ArraySegment<byte> rgb = GarriTor.ColorSpace.ColorSpaceConversion.YV12ToRGB(new ArraySegment<byte>(output), (int)OutputSize.Fraction, (int)OutputSize.Sequence);
				// Returns the segment's whole backing array.
				return rgb.Array;
			}

			if (OutputFormat == GarriTor.ColorSpace.ColorFormat.RGBA)
			{
				ArraySegment<byte> converted = GarriTor.ColorSpace.ColorSpaceConversion.YV12ToARGB(new ArraySegment<byte>(output), (int)OutputSize.Fraction, (int)OutputSize.Sequence);
				return converted.Array;
			}

			return output;
		}

		public static void Fail(string message)
		{
			ErrorHelper.Ⴗ<string>(message, 308, 319);
		}

		public bool Initialize()
		{
			this.Session = new DecodingSession();
			Reader = new ProtocolState();
			Reader.InitializeSecondary();
			RequestDispatcher.RunStateMachine(ref this.Session, Reader, OutputSize, DataLength, dispatchMode);
			busy = false;
			return true;
		}

		public static uint ReadUInt32LE(byte[] buffer, int offset)
		{
			// Little-endian: bytes 01 02 03 04 give 0x04030201. The buffer needs at least offset +
			// 4 bytes.
			return (uint)buffer[offset + 3] << 24 | (uint)buffer[offset + 2] << 16 | (uint)buffer[offset + 1] << 8 | buffer[offset];
		}

		[System.Security.SecuritySafeCritical]
		internal static double ScaleValue(double value, short key, char check)
		{
			// Rounds only when key XOR check equals 92, and otherwise returns 0.0. Math.Round
			// rounds halves to even, so 2.5 gives 2.
			if ((key ^ check) - 92 != 0)
			{
				return 0.0;
			}
			return Math.Round(value);
		}

		[System.Security.SecuritySafeCritical]
		internal static bool IsSubtypeOf<T0, T1>(T0 type, T1 baseType, char check, short key)
			where T0 : Type
			where T1 : Type
		{
			// Returns false unless key XOR check equals 117; IsSubclassOf is also false when both
			// types are the same.
			if ((key ^ check) - 117 != 0)
			{
				return false;
			}
			return type.IsSubclassOf(baseType);
		}
	}
}
