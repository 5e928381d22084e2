/*
 * Stores two row-decode callbacks, one for DASH and one for RTSP. The nested classes group the
 * current representation with its presentation, and the RTSP log, interleaved-data, request and
 * disconnect handlers.
 */
using GarriTor.Dash;
using GarriTor.Network;
using GarriTor.Rtsp;
using GarriTor.Rtsp.Extensions;

namespace Support
{
	internal sealed class CallbackHolder
	{
		public DecoderState.RowDecodeCallback Dash;

		public DecoderState.RowDecodeRefCallback Rtsp;

		internal sealed class DashContext
		{
			internal DashContext()
			{
			}

			internal Representation Current;

			internal DashMediaPresentation Presentation;
		}

		internal sealed class RtspCallbacks
		{
			internal RtspCallbacks()
			{
			}

			internal OnLog Log;

			internal RtspInterLeaveDataCallback InterleavedData;

			internal RtspRequestReceivedCallback RequestReceived;

			internal OnDisconnect Disconnect;
		}
	}
}
