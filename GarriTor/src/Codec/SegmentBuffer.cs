/*
 * Holds a byte array with an offset and a lengths array, and can copy another buffer's
 * first-length bytes into its own data.
 */
using System;
using System.Runtime.InteropServices;

namespace Codec
{
	internal sealed class SegmentBuffer
	{
		public byte[] Data;

		public int Offset;

		public int[] Lengths;

		public SegmentBuffer()
		{
		}

		/// <summary>
		/// A source without data is ignored; otherwise Offset resets and the source's Lengths array
		/// is shared, not copied.
		/// </summary>
		public void CopyFrom(SegmentBuffer source)
		{
			if (source.Data != null)
			{
				ArrayHelper.Copy<Array, Array>(source.Data, Data, source.Lengths[0], 327, 375);
				Offset = 0;
				Lengths = source.Lengths;
			}
		}

		[StructLayout(LayoutKind.Auto)]
		internal struct PendingResponse
		{
			internal GarriTor.Rtsp.MessageTypes MessageType;

			internal GarriTor.Rtsp.RTSPResponse Response;
		}
	}
}
