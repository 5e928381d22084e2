/*
 * Holds the event data for a received Chromecast response. The constructor fills only Data and
 * Message. OriginalRequest, Response and ResponseType are public fields that the constructor
 * leaves at their defaults, so they must be assigned separately before handlers can rely on them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Devices.Chromecast.CastV2
{
	public class ChromecastClientResponseReceivedArgs : EventArgs
	{
		public RequestWithId OriginalRequest;

		public ReceiverStatusResponse Response;

		public ChromecastClientResponseType ResponseType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private byte[] data;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private CastMessage message;

		public byte[] Data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return data;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				data = value;
			}
		}

		public CastMessage Message
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return message;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				message = value;
			}
		}

		/// <summary>
		/// Neither argument is checked, so a null array or message is stored as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChromecastClientResponseReceivedArgs(byte[] array, CastMessage message)
		{
			Data = array;
			Message = message;
		}
	}
}
