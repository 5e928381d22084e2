using System;
using System.Collections.Generic;
namespace Codec
{
	sealed class StreamState
	{
		/// <summary>
		/// Bookkeeping for one RTSP session's substreams, with received RTP frames keyed by a uint.
		/// All fields start null.
		/// </summary>
		internal sealed class SubStreamTable
		{
			internal GarriTor.Rtsp.Extensions.OnSubStreamEndOfStreamIndication EndOfStreamHandler;
			internal System.Collections.Generic.Dictionary<uint, GarriTor.Rtp.RTPFrame> Frames;
			internal PlayoutEntry Playout;
			internal GarriTor.Rtsp.Extensions.RtspSession Session;
			internal System.Collections.Generic.List<GarriTor.Rtsp.Extensions.SubStream> SubStreams;
			internal SubStreamTable()
			{
			}
		}
		public int SequenceNumber;
		public int ChannelId;
		public sbyte Marker;
		public sbyte Version;
		public short Extension;
		public StreamState() { }
	}
}
