/*
 * Assembles the outgoing Cast envelopes. Each builder takes a fresh envelope from Generic, then
 * sets the namespace and a JSON payload from a request object's ToJson, and only where needed
 * overrides the destination. Every call returns a new instance, so a caller can change the result
 * without affecting other messages.
 */
using System.Runtime.CompilerServices;
using GarriTor.Devices.Chromecast.CastV2.Requests;

namespace GarriTor.Devices.Chromecast.CastV2
{
	/// <summary>
	/// Builds the cast messages the client sends. Every builder starts from Generic,
	/// so messages default to going from sender-0 to receiver-0.
	/// </summary>
	internal static class MessageFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CastMessage Generic()
		{
			return new CastMessage
			{
				ProtocolVersion = 0,
				PayloadType = 0,
				PayloadBinary = null,
				DestinationId = "receiver-0",
				SourceId = "sender-0"
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CastMessage Close()
		{
			CastMessage castMessage = Generic();
			castMessage.Namespace = "urn:x-cast:com.google.cast.tp.connection";
			// Close and Connect share the connection namespace and the default route. They differ
			// only in the payload.
			castMessage.PayloadUtf8 = new CloseRequest().ToJson();
			return castMessage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CastMessage Connect()
		{
			CastMessage castMessage = Generic();
			castMessage.Namespace = "urn:x-cast:com.google.cast.tp.connection";
			castMessage.PayloadUtf8 = new ConnectRequest().ToJson();
			return castMessage;
		}

		/// <summary>
		/// Same as Connect, except that the connection request goes to the given destination
		/// instead of receiver-0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CastMessage Connect(string destinationId)
		{
			CastMessage castMessage = Generic();
			castMessage.DestinationId = destinationId;
			castMessage.Namespace = "urn:x-cast:com.google.cast.tp.connection";
			castMessage.PayloadUtf8 = new ConnectRequest().ToJson();
			return castMessage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CastMessage Ping()
		{
			CastMessage castMessage = Generic();
			castMessage.Namespace = "urn:x-cast:com.google.cast.tp.heartbeat";
			castMessage.PayloadUtf8 = new PingRequest().ToJson();
			return castMessage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CastMessage Status()
		{
			// The status query goes through CreateReceiverMessage, so it uses the receiver
			// namespace and goes to receiver-0.
			return CreateReceiverMessage(new GetStatusRequest());
		}

		/// <summary>
		/// Any request built here goes to receiver-0, because this builder never changes the
		/// destination.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CastMessage CreateReceiverMessage(Request request)
		{
			CastMessage castMessage = Generic();
			castMessage.Namespace = "urn:x-cast:com.google.cast.receiver";
			castMessage.PayloadUtf8 = request.ToJson();
			return castMessage;
		}

		/// <summary>
		/// Media requests must name their destination, since this is the only builder whose
		/// namespace is the media one and it has no default route.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CastMessage CreateMediaRequest(string destinationId, Request request)
		{
			CastMessage castMessage = Generic();
			castMessage.DestinationId = destinationId;
			castMessage.Namespace = "urn:x-cast:com.google.cast.media";
			castMessage.PayloadUtf8 = request.ToJson();
			return castMessage;
		}
	}
}
