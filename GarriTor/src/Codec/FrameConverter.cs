/*
 * Decodes one compressed buffer per ConvertFrame call into a packed three-plane image and
 * optionally converts it to RGB or RGBA. Start must run first: it builds the Session and Pipeline
 * that every later StreamOps call uses. Each call writes the input into the session, asks for a
 * decoded planar frame, and copies its planes row by row into one contiguous array in the layout
 * ColorSpaceConversion reads as YV12. Size carries the last frame's row count and stride from the
 * copy step to the colour conversion.
 */
using System;
using System.Net;
using System.Net.Sockets;
using GarriTor.ColorSpace;
using GarriTor.Rtsp.Transaction;

namespace Codec
{
	internal sealed class FrameConverter
	{
		internal TimeHelper Size;

		internal ConversionContext Session;

		internal int Ordinal;

		private uint frameLength;

		internal EncoderTables Pipeline;

		public ColorFormat ColorFormat;

		private bool isPending;

		private TransactionState transaction;

		public FrameConverter()
		{
			this.transaction = new TransactionState();
			this.Size = new TimeHelper();
			// This value is what Start later passes to StreamOps.ProcessRequest.
			this.transaction.Ⴗ = 5;
		}

		public byte[] ConvertFrame(byte[] data, int length)
		{
			this.frameLength = (uint)length;
			ReadBuffer readBuffer = new ReadBuffer();
			byte[] output = null;
			PlanarFrame previous = null;
			this.transaction.Ⴍ++;
			// Checks that at least length bytes remain in data after the offset held in
			// transaction.cqe.
			if (data.Length - this.transaction.cqe < (long)this.frameLength)
			{
				Fail(Cursor.Ⴄ(typeof(Descriptor), 4, typeof(GarriTor.Rtsp.ContentBase), 512648640));
			}
			if ((int)StreamOps.ExecuteWrite(this.Session, data, this.transaction.cqe, this.frameLength, readBuffer, 0) != 0)
			{
				Fail(GarriTor.Rtp.Jitter.InterArrivalJitter.Ⴅ(typeof(Marker), 1172516324, 7L, 3));
			}
			PlanarFrame frame = StreamOps.FindHandler(this.Session, ref previous);
			if (frame != null)
			{
				// One full plane plus two quarter planes: Count=480, Stride=640 gives
				// 480*(640+320)=460800 = 307200 + 2*76800.
				output = new byte[frame.Count * (frame.Stride + (frame.Stride >> 1))];
				this.Size.Hours = frame.Count;
				this.Size.Minutes = frame.Stride;
				int position = 0;
				// Planes go out as channel 0, then channel 2, then channel 1.
				for (uint plane = 0U; plane < 3U; plane++)
				{
					uint channel;
					if (plane == 0U)
					{
						channel = 0U;
					}
					else if (plane == 1U)
					{
						channel = 2U;
					}
					else
					{
						channel = 1U;
					}
					// Chroma planes use half the stride and half the rows; an odd Count loses its
					// last chroma row to the shift.
					int width = (int)(frame.Stride >> (channel == 0U ? 0 : 1));
					byte[] source = (byte[])frame.Output;
					int offset = frame.Offsets[channel];
					uint rows = frame.Count >> (plane == 0U ? 0 : 1);
					for (uint row = 0U; row < rows; row++)
					{
						ByteParser.Ⴈ<Array, Array>(source, offset, output, position, width, 185, 249);
						// The source advances by the channel's own step while the output advances
						// by width, so the output rows are tightly packed.
						offset += frame.Steps[channel];
						position += width;
					}
				}
			}
			if (output == null)
			{
				return null;
			}
			if (this.ColorFormat == ColorFormat.RGB)
			{
				// Minutes (the stride) is passed as width and Hours (the row count) as height.
				return ColorSpaceConversion.YV12ToRGB(new ArraySegment<byte>(output), (int)this.Size.Minutes, (int)this.Size.Hours).Array;
			}
			if (this.ColorFormat == ColorFormat.RGBA)
			{
				return ColorSpaceConversion.YV12ToARGB(new ArraySegment<byte>(output), (int)this.Size.Minutes, (int)this.Size.Hours).Array;
			}
			return output;
		}

		public static void Fail(string message)
		{
			Guard.Ⴐ<string>(message, 490, 'ƛ');
		}

		public bool Start()
		{
			// Each call discards any previous session and pipeline and starts fresh; it always
			// returns true.
			this.Session = new ConversionContext();
			this.Pipeline = new EncoderTables();
			this.Pipeline.InitializeChannels();
			StreamOps.ProcessRequest(ref this.Session, this.Pipeline, this.Size, this.Ordinal, this.transaction.Ⴗ);
			this.isPending = false;
			return true;
		}

		public static uint ReadUInt32LE(byte[] buffer, int offset)
		{
			// Little-endian read: bytes 01 02 03 04 give 0x04030201; offset+3 must be within the
			// buffer.
			return (uint)buffer[offset + 3] << 24 | (uint)buffer[offset + 2] << 16 | (uint)buffer[offset + 1] << 8 | buffer[offset];
		}

		internal static void BindEndPoint<T0, T1>(T1 socket, T0 endPoint, char key1, char key2) where T0 : EndPoint where T1 : Socket
		{
			socket.Bind(endPoint);
		}
	}
}
