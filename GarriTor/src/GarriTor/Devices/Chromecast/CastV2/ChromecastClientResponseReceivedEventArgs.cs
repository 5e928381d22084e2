/*
 * Carries one received message to event subscribers: the raw bytes and the decoded CastMessage.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using GarriTor.Devices.Chromecast.CastV2.Requests;
using GarriTor.Devices.Chromecast.CastV2.Responses;

namespace GarriTor.Devices.Chromecast.CastV2
{
	public class ChromecastClientResponseReceivedEventArgs : EventArgs
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private byte[] data;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private CastMessage message;

		/// <summary>
		/// The constructor leaves OriginalRequest, Response and ResponseType unset. They stay null
		/// or default until the raiser fills them in.
		/// </summary>
		public RequestWithId OriginalRequest;

		public ReceiverStatusResponse Response;

		public ChromecastClientResponseType ResponseType;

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
		/// The caller's array and message are stored as they are, without any copy, so later
		/// changes to them show through Data and Message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChromecastClientResponseReceivedEventArgs(byte[] array, CastMessage message)
		{
			Data = array;
			Message = message;
		}
	}
}
