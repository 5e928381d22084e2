/*
 * Event data that reports a failed transport operation by its SocketError code. The inherited
 * buffer, times and endpoint keep their default values unless they are assigned afterwards.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace GarriTor.Network
{
	public class TransportOperationErrorEventArgs : TransportOperationCompleteEventArgs
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private SocketError socketError;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TransportOperationErrorEventArgs(SocketError socketError)
		{
			// The value is assigned through the public property, which callers may also change
			// later.
			SocketError = socketError;
		}

		public SocketError SocketError
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return socketError;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				socketError = value;
			}
		}
	}
}
