/*
 * Base event data for transport operations: the data buffer, creation and completion times, and
 * the remote endpoint. Outside this assembly, completion time and endpoint can only be read, while
 * the buffer stays publicly settable.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;

namespace GarriTor.Network
{
	public class TransportOperationCompleteEventArgs : EventArgs
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private OffsetBuffer<byte> buffer;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly DateTime creationTime;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private DateTime completionTime;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private EndPoint remoteEndpoint;

		/// <summary>
		/// The setter is public, unlike the other properties, so subscribers may replace the buffer
		/// they were given.
		/// </summary>
		public OffsetBuffer<byte> Buffer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return buffer;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				buffer = value;
			}
		}

		public DateTime CreationTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return creationTime;
			}
		}

		public DateTime CompletionTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return completionTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				completionTime = value;
			}
		}

		public EndPoint RemoteEndpoint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return remoteEndpoint;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set
			{
				remoteEndpoint = value;
			}
		}
	}
}
