/*
 * Accepts TCP connections on a fixed local endpoint and hands each one to subscribers as a
 * connected TcpNetworkClient. StartListening binds and listens, then RestartAcceptChain posts one
 * AcceptAsync at a time. AcceptCompleted wraps the accepted socket, raises Accept, posts the next
 * accept and only then starts the client's receive chain. The active flag is shared by these
 * methods and Close, and stops the chain from rearming once Close has run.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading;

namespace GarriTor.Network
{
	public class TcpNetworkServer
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private readonly ManualResetEvent acceptOperationCompleteSignal;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly EndPoint localEndpoint;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool active;

		public AddressFamily AddressFamily;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private int expectedInitialBufferSize;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Socket listener;

		public event EventHandler<TcpTransportOperationServerAcceptEventArgs> Accept;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TcpNetworkServer(EndPoint localEndpoint)
		{
			// Set at the end of every successful AcceptCompleted, after the connection has been
			// handed to subscribers.
			acceptOperationCompleteSignal = new ManualResetEvent(false);
			// Defaults to IPv4 and is read only when StartListening creates the socket, so it must
			// be changed before that call to take effect.
			AddressFamily = AddressFamily.InterNetwork;
			this.localEndpoint = localEndpoint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool StartListening(int expectedInitialBufferSize = 0)
		{
			// When above zero, each accept gets a fresh buffer of this size, so the first bytes
			// the client sends arrive together with the accept. For example, 1024 gives up to 1024
			// bytes in BytesTransferred.
			this.expectedInitialBufferSize = expectedInitialBufferSize;
			listener = new Socket(AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			listener.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.Debug, optionValue: true);
			try
			{
				listener.Bind(localEndpoint);
			}
			catch (Exception)
			{
				// A failed bind leaves active false, so no accept is ever posted.
				return false;
			}
			active = true;
			// A zero-second linger makes closing the socket reset the connection instead of
			// running a graceful shutdown.
			listener.LingerState = new LingerOption(enable: true, 0);
			// Up to 50 pending connections are queued while no accept is outstanding.
			listener.Listen(50);
			RestartAcceptChain();
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RestartAcceptChain()
		{
			// Once Close has cleared this flag, the chain ends instead of posting another accept.
			if (active)
			{
				SocketAsyncEventArgs socketAsyncEventArgs = new SocketAsyncEventArgs();
				TcpTransportOperationServerAcceptEventArgs userToken = new TcpTransportOperationServerAcceptEventArgs(Mode.Accept, null, null);
				socketAsyncEventArgs.UserToken = userToken;
				socketAsyncEventArgs.Completed += AcceptCompleted;
				if (expectedInitialBufferSize > 0)
				{
					// Each accept gets a new array, so a buffer already handed to subscribers is
					// never overwritten by the next accept.
					socketAsyncEventArgs.SetBuffer(new byte[expectedInitialBufferSize], 0, expectedInitialBufferSize);
				}
				// AcceptAsync returns false when it completed synchronously; Completed is not
				// raised then, so the handler is queued to the thread pool.
				bool pending;
				try
				{
					pending = listener.AcceptAsync(socketAsyncEventArgs);
				}
				catch (ObjectDisposedException)
				{
					// The listener was closed between the active check and this call, so the args
					// are dropped and the chain ends.
					socketAsyncEventArgs.Dispose();
					return;
				}
				if (!pending)
				{
					ThreadPool.QueueUserWorkItem(_ => AcceptCompleted(this, socketAsyncEventArgs));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AcceptCompleted(object sender, SocketAsyncEventArgs e)
		{
			// Failed or aborted accepts still rearm the chain, which stops by itself if Close
			// cleared active.
			if (e.SocketError != SocketError.Success)
			{
				e.Dispose();
				RestartAcceptChain();
				return;
			}
			TcpTransportOperationServerAcceptEventArgs tcpTransportOperationServerAcceptEventArgs = e.UserToken as TcpTransportOperationServerAcceptEventArgs;
			TcpNetworkClient tcpNetworkClient = new TcpNetworkClient(e.AcceptSocket, State.Connected);
			tcpNetworkClient.SetKeepAlive(turnOn: true, 8000u, 2000u);
			tcpTransportOperationServerAcceptEventArgs.CompletionTime = DateTime.UtcNow;
			tcpTransportOperationServerAcceptEventArgs.Mode = Mode.Accept;
			tcpTransportOperationServerAcceptEventArgs.RemoteEndpoint = e.AcceptSocket.RemoteEndPoint;
			// The buffer covers only the bytes actually received with the accept.
			tcpTransportOperationServerAcceptEventArgs.Buffer = new OffsetBuffer<byte>(e.Buffer, 0, e.BytesTransferred);
			tcpTransportOperationServerAcceptEventArgs.TcpNetworkClient = tcpNetworkClient;
			// Handlers run before the next accept is posted and before receiving starts, so they
			// can attach to the client before any data is read. A slow handler therefore delays
			// further accepts.
			OnAccept(tcpTransportOperationServerAcceptEventArgs);
			e.Dispose();
			RestartAcceptChain();
			tcpNetworkClient.StartReceiveChain();
			acceptOperationCompleteSignal.Set();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Close()
		{
			if (active)
			{
				// Active is cleared before the socket closes, so the aborted pending accept fails
				// into AcceptCompleted without posting a new one.
				active = false;
				listener.Close();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnAccept(TcpTransportOperationServerAcceptEventArgs e)
		{
			// With no subscribers the connection is still accepted and its receive chain still
			// started.
			Accept?.Invoke(this, e);
		}
	}
}
