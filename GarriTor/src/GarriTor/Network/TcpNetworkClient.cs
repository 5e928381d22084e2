using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace GarriTor.Network {
	/// <summary>
	/// Represents a TCP network client.
	/// </summary>
	public class TcpNetworkClient {
		#region Private Members
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly Guid uniqueId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ManualResetEvent connectEvent;
		/// <summary>
		/// The time until the client connection request times out.
		/// </summary>
		public TimeSpan ConnectTimeout;
		/// <summary>
		/// The time between idle checks for half-open connection detection.
		/// </summary>
		public TimeSpan KeepAliveInterval;
		/// <summary>
		/// The amount of idle time before checking a connection for half-open connection detection.
		/// </summary>
		public TimeSpan KeepAliveTimeout;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		EndPoint remoteEndpoint;
		/// <summary>
		/// The time until a message send operation times out.
		/// </summary>
		public TimeSpan SendTimeout;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Socket socket;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		State state;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int receiveBufferSize;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		EventHandler<TransportOperationCompleteEventArgs> connectedEvent;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		EventHandler<TransportOperationCompleteEventArgs> dataReceivedEvent;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		EventHandler<TransportOperationCompleteEventArgs> dataSentEvent;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		EventHandler<TransportOperationErrorEventArgs> errorEvent;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		EventHandler<TransportOperationCompleteEventArgs> disconnectEvent;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="GarriTor.Network.TcpNetworkClient"/> class.
		/// </summary>
		public TcpNetworkClient() {
			// Equals compares only this value, so two instances are equal only when they are the
			// same client.
			uniqueId = Guid.NewGuid();
			ConnectTimeout = TimeSpan.FromSeconds(10);
			KeepAliveInterval = TimeSpan.FromSeconds(2);
			KeepAliveTimeout = TimeSpan.FromSeconds(8);
			SendTimeout = TimeSpan.FromSeconds(6);
			// Defaults are IPv4, Nagle disabled, a TTL of 255 and 65535-byte buffers.
			Init(AddressFamily.InterNetwork, true, 255, 65535);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="GarriTor.Network.TcpNetworkClient"/> class.
		/// </summary>
		/// <param name="family">One of the <see cref="System.Net.Sockets.AddressFamily"/> values.</param>
		public TcpNetworkClient(AddressFamily family) {
			uniqueId = Guid.NewGuid();
			ConnectTimeout = TimeSpan.FromSeconds(10);
			KeepAliveInterval = TimeSpan.FromSeconds(2);
			KeepAliveTimeout = TimeSpan.FromSeconds(8);
			SendTimeout = TimeSpan.FromSeconds(6);
			Init(family, true, 255, 65535);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="GarriTor.Network.TcpNetworkClient"/> class.
		/// </summary>
		/// <param name="family">One of the <see cref="System.Net.Sockets.AddressFamily"/> values.</param>
		/// <param name="noDelay">Specifies if the Nagle Algorithm (TCP coalescing) should be disabled.</param>
		/// <param name="ttl">The time-to-live value.</param>
		/// <param name="receiveBufferSize">The amount of memory in bytes that should be allocated to the receive buffer.</param>
		public TcpNetworkClient(AddressFamily family, bool noDelay, short ttl, int receiveBufferSize) {
			uniqueId = Guid.NewGuid();
			ConnectTimeout = TimeSpan.FromSeconds(10);
			KeepAliveInterval = TimeSpan.FromSeconds(2);
			KeepAliveTimeout = TimeSpan.FromSeconds(8);
			SendTimeout = TimeSpan.FromSeconds(6);
			Init(family, noDelay, ttl, receiveBufferSize);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="GarriTor.Network.TcpNetworkClient"/> class.
		/// </summary>
		/// <param name="socket">The connected socket.</param>
		/// <param name="socketState">The state of the client socket.</param>
		public TcpNetworkClient(Socket socket, State socketState) {
			uniqueId = Guid.NewGuid();
			ConnectTimeout = TimeSpan.FromSeconds(10);
			KeepAliveInterval = TimeSpan.FromSeconds(2);
			KeepAliveTimeout = TimeSpan.FromSeconds(8);
			SendTimeout = TimeSpan.FromSeconds(6);
			this.socket = socket;
			state = socketState;
			// This constructor skips Init, so connectEvent is never created here and Connect needs
			// an instance built by one of the other constructors.
			ReceiveBufferSize = socket.ReceiveBufferSize;
			remoteEndpoint = socket.RemoteEndPoint;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the receive buffer size.
		/// </summary>
		/// <value>The receive buffer size.</value>
		public int ReceiveBufferSize {
			get {
				return receiveBufferSize;
			}
			set {
				receiveBufferSize = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this socket is connected.
		/// </summary>
		public bool IsConnected {
			get {
				return socket.Connected;
			}
		}
		/// <summary>
		/// Gets the remote endpoint.
		/// </summary>
		public EndPoint RemoteEndpoint {
			get {
				return socket.RemoteEndPoint;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Initializes the TCP network client.
		/// </summary>
		/// <exception cref="System.Exception">The socket is already initialized.</exception>
		/// <param name="family">One of the <see cref="System.Net.Sockets.AddressFamily"/> values.</param>
		/// <param name="noDelay">Specifies if the Nagle Algorithm (TCP coalescing) should be disabled.</param>
		/// <param name="ttl">The time-to-live value.</param>
		/// <param name="receiveBufferSize">The amount of memory in bytes that should be allocated to the receive buffer.</param>
		protected void Init(AddressFamily family, bool noDelay, short ttl, int receiveBufferSize) {
			// Init may run only once per instance; a second call throws rather than replace a live
			// socket.
			if (socket != null) {
				throw new Exception("The socket is already initialized.");
			}

			socket = new Socket(family, SocketType.Stream, ProtocolType.Tcp);
			ReceiveBufferSize = receiveBufferSize;
			socket.NoDelay = noDelay;
			socket.Ttl = ttl;
			// The send buffer is given the same size as the receive buffer.
			socket.SendBufferSize = receiveBufferSize;
			socket.ReceiveBufferSize = receiveBufferSize;

			// Keep-alive is applied with the field values current at this point. The constructors
			// set them before Init, so changing them afterwards does not reach the socket. With
			// the defaults, probing starts after 8000 ms idle and repeats every 2000 ms. A zero
			// timeout leaves the system keep-alive settings unchanged.
			if (KeepAliveTimeout != TimeSpan.Zero) {
				SetKeepAlive(true, (uint)KeepAliveTimeout.TotalMilliseconds, (uint)KeepAliveInterval.TotalMilliseconds);
			}

			state = State.None;
			connectEvent = new ManualResetEvent(false);
			DelegateInvocation.Invoke();
		}
		/// <summary>
		/// Closes the underlying connection and releases all managed and unmanaged resources associated with this instance.
		/// </summary>
		public void Close() {
			// Locking on the socket serializes closing with posting connect, send and receive
			// operations.
			lock (socket) {
				socket.Close();
				socket.Dispose();
			}
		}
		/// <summary>
		/// Disables send, receive or both functions on the underlying socket.
		/// </summary>
		/// <param name="how">Indicates which functions are to be disabled.</param>
		public void Shutdown(SocketShutdown how) {
			socket.Shutdown(how);
		}
		/// <summary>
		/// Finalizes an instance of the <see cref="GarriTor.Network.TcpNetworkClient"/> class.
		/// </summary>
		~TcpNetworkClient() {
		}
		/// <summary>
		/// Establishes a connection to the specified remote end point.
		/// </summary>
		/// <param name="remoteEp">The remote endpoint to establish a connection with.</param>
		/// <param name="synchronous">Indicates whether or not the call should synchronously wait to receive a response.</param>
		public bool Connect(EndPoint remoteEp, bool synchronous) {
			// Resetting first keeps a synchronous wait from returning on a signal left by an
			// earlier attempt.
			connectEvent.Reset();

			bool pending = false;
			remoteEndpoint = remoteEp;
			SocketAsyncEventArgs eventArgs = new SocketAsyncEventArgs {
				RemoteEndPoint = remoteEp
			};
			eventArgs.Completed += eventArgs_Completed;
			TcpTransportOperationCompleteEventArgs userToken = new TcpTransportOperationCompleteEventArgs(Mode.Connect, remoteEp);
			eventArgs.UserToken = userToken;

			lock (socket) {
				pending = socket.ConnectAsync(eventArgs);
			}

			// ConnectAsync returns false when it finished synchronously, and in that case
			// Completed is not raised, so the handler is called directly. Send and receive follow
			// the same rule.
			if (!pending) {
				eventArgs_Completed(this, eventArgs);
			}
			else if (synchronous) {
				// The wait is bounded by ConnectTimeout. On timeout the call returns, the result
				// is read from socket.Connected, and the connection may still complete later and
				// raise Connected.
				connectEvent.WaitOne(ConnectTimeout);
			}

			// For an asynchronous pending call this is usually false; success is then reported
			// through the Connected event.
			return socket.Connected;
		}
		/// <summary>
		/// Starts a chain of asynchronous read operations that invoke the <see cref="GarriTor.Network.TcpNetworkClient.DataReceived"/> event when a complete message is received.
		/// </summary>
		public void StartReceiveChain() {
			// Each call posts one receive, and its completion calls this method again, forming the
			// chain. The chain ends when the socket is no longer connected.
			lock (socket) {
				try {
					if (!socket.Connected) {
						return;
					}

					// A new buffer is allocated for every receive, so handlers may keep the buffer
					// they are given.
					TcpTransportOperationCompleteEventArgs userToken = new TcpTransportOperationCompleteEventArgs(Mode.Receive, remoteEndpoint) {
						Buffer = new OffsetBuffer<byte>(ReceiveBufferSize)
					};
					SocketAsyncEventArgs eventArgs = new SocketAsyncEventArgs {
						UserToken = userToken,
						RemoteEndPoint = remoteEndpoint
					};
					eventArgs.Completed += eventArgs_Completed;
					eventArgs.SetBuffer(userToken.Buffer.Array, userToken.Buffer.Offset, userToken.Buffer.Count);

					if (!socket.ReceiveAsync(eventArgs)) {
						eventArgs_Completed(this, eventArgs);
					}
				}
				catch (Exception) {
					// Any exception, for example from a socket closed in the meantime, ends the
					// chain with no event.
					return;
				}
			}
		}
		/// <summary>
		/// Sends data asynchronously over the socket.
		/// </summary>
		/// <param name="buffer">The data to send.</param>
		public AsyncResultType Send(byte[] buffer) {
			return Send(new OffsetBuffer<byte>(buffer));
		}
		/// <summary>
		/// Sends data asynchronously over the socket.
		/// </summary>
		/// <param name="buffer">The data to send.</param>
		public AsyncResultType Send(ArraySegment<byte> buffer) {
			return Send(new OffsetBuffer<byte>(buffer.Array, buffer.Offset, buffer.Count));
		}
		/// <summary>
		/// Sends data asynchronously over the socket.
		/// </summary>
		/// <param name="buffer">The data to send.</param>
		public AsyncResultType Send(OffsetBuffer<byte> buffer) {
			try {
				lock (socket) {
					TcpSendTransportOperationCompleteEventArgs userToken = new TcpSendTransportOperationCompleteEventArgs(Mode.Send, remoteEndpoint) {
						Buffer = buffer
					};

					// A SendTimeout of zero disables the send timer.
					if (SendTimeout != TimeSpan.Zero) {
						// The timer only raises ErrorOccurred with TimedOut; it does not cancel
						// the send. The completion stops it.
						userToken.SocketSendTimeout = new SocketTimeout((int)SendTimeout.TotalMilliseconds, _onSocketSendTimeout);
					}

					SocketAsyncEventArgs eventArgs = new SocketAsyncEventArgs();
					eventArgs.SetBuffer(userToken.Buffer.Array, userToken.Buffer.Offset, userToken.Buffer.Count);
					eventArgs.UserToken = userToken;
					eventArgs.RemoteEndPoint = remoteEndpoint;
					eventArgs.Completed += eventArgs_Completed;

					// IoPending means the result arrives later through the events; IoReturned
					// means the events have already been raised.
					if (socket.SendAsync(eventArgs)) {
						return AsyncResultType.IoPending;
					}

					eventArgs_Completed(this, eventArgs);
					return AsyncResultType.IoReturned;
				}
			}
			catch (Exception) {
				// Exceptions are reported only through the return value, not through
				// ErrorOccurred.
				return AsyncResultType.Error;
			}
		}
		public AsyncResultType Send(string message) {
			// Characters outside ASCII are replaced with '?' before sending.
			return Send(System.Text.Encoding.ASCII.GetBytes(message));
		}

		internal void SetKeepAlive(bool turnOn, uint timeInMilliseconds, uint intervalInMilliseconds) {
			// Populate byte data from input params.
			byte[] keepAlive = new byte[Marshal.SizeOf((uint)0) * 3];
			BitConverter.GetBytes(turnOn ? (uint)1 : 0).CopyTo(keepAlive, 0);
			BitConverter.GetBytes(timeInMilliseconds).CopyTo(keepAlive, Marshal.SizeOf((uint)0));
			BitConverter.GetBytes(intervalInMilliseconds).CopyTo(keepAlive, Marshal.SizeOf((uint)0) * 2);

			// Call WSAIoctl via IOControl.
			socket.IOControl(IOControlCode.KeepAliveValues, keepAlive, null);
		}
		void _onSocketSendTimeout(object sender) {
			OnError(new TransportOperationErrorEventArgs(SocketError.TimedOut));
		}
		void eventArgs_Completed(object sender, SocketAsyncEventArgs e) {
			// Every operation started by this class sets a TcpTransportOperationCompleteEventArgs
			// token, which this cast relies on.
			TcpTransportOperationCompleteEventArgs userToken = (TcpTransportOperationCompleteEventArgs)e.UserToken;
			userToken.CompletionTime = DateTime.UtcNow;

			// Stopping the timer first keeps a finished send from raising a timeout error
			// afterwards.
			if (userToken.Mode == Mode.Send) {
				(userToken as TcpSendTransportOperationCompleteEventArgs).SocketSendTimeout?.Stop();
			}

			#region Process Error
			// Any failed operation sets State.Error. A failed connect also releases a caller
			// waiting in Connect.
			if (e.SocketError != SocketError.Success) {
				state = State.Error;
				OnError(new TransportOperationErrorEventArgs(e.SocketError));

				if (userToken.Mode == Mode.Connect) {
					connectEvent.Set();
				}

				e.Dispose();
				return;
			}
			#endregion
			#region Process Success
			switch (userToken.Mode) {
				case Mode.Connect:
					state = State.Connected;

					// Connected is raised only if the socket actually reports a connection.
					if (socket.Connected) {
						OnConnected(userToken);
					}

					e.Dispose();

					connectEvent.Set();
					break;
				case Mode.Receive:
					// Zero bytes on a successful receive means the remote side closed the
					// connection. The state check keeps Disconnect from being raised twice when
					// send and receive both see this.
					if (e.BytesTransferred == 0) {
						if (state != State.Disconnected) {
							Close();
							state = State.Disconnected;
							OnDisconnect(userToken);
						}

						e.Dispose();
						break;
					}

					// The buffer is narrowed to the bytes actually read; a 65535-byte buffer
					// holding 1200 received bytes is passed on with a count of 1200.
					userToken.Buffer = new OffsetBuffer<byte>(e.Buffer, 0, e.BytesTransferred);
					userToken.RemoteEndpoint = e.RemoteEndPoint;
					OnReceive(userToken);
					e.Dispose();

					// The next receive is posted only after the handlers return, so DataReceived
					// handlers run one at a time and in order, and a slow handler delays reading.
					StartReceiveChain();
					break;
				case Mode.Send:
					// A send that transferred nothing is treated as a disconnect; an empty payload
					// also reaches this branch.
					if (e.BytesTransferred == 0) {
						if (state != State.Disconnected) {
							Close();
							state = State.Disconnected;
							OnDisconnect(userToken);
						}

						e.Dispose();
						break;
					}

					OnDataSent(userToken);
					e.Dispose();
					break;
			}
			#endregion
		}
		/// <summary>
		/// Determines whether the specified <see cref="GarriTor.Network.TcpNetworkClient"/> is equal to the current <see cref="GarriTor.Network.TcpNetworkClient"/>.
		/// </summary>
		/// <param name="obj">The <see cref="GarriTor.Network.TcpNetworkClient"/> to compare with the current <see cref="GarriTor.Network.TcpNetworkClient"/>.</param>
		/// <returns><c>true</c> if the specified <see cref="GarriTor.Network.TcpNetworkClient"/> is equal to the current
		/// <see cref="GarriTor.Network.TcpNetworkClient"/>; otherwise, <c>false</c>.</returns>
		public bool Equals(TcpNetworkClient obj) {
			if (obj == null) {
				return false;
			}

			return uniqueId == obj.uniqueId;
		}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when the client is successfully connected to a remote endpoint.
		/// </summary>
		public event EventHandler<TransportOperationCompleteEventArgs> Connected
		{
			add
			{
				// Lock-free subscribe: if another thread changed the delegate between the read and
				// the swap, the loop retries with the new value.
				EventHandler<TransportOperationCompleteEventArgs> handler = connectedEvent;
				EventHandler<TransportOperationCompleteEventArgs> original;

				do {
					original = handler;
					EventHandler<TransportOperationCompleteEventArgs> desired = original + value;
					handler = Interlocked.CompareExchange(ref connectedEvent, desired, original);
				} while (!ReferenceEquals(handler, original));
			}

			remove
			{
				EventHandler<TransportOperationCompleteEventArgs> handler = connectedEvent;
				EventHandler<TransportOperationCompleteEventArgs> original;

				do {
					original = handler;
					EventHandler<TransportOperationCompleteEventArgs> desired = original - value;
					handler = Interlocked.CompareExchange(ref connectedEvent, desired, original);
				} while (!ReferenceEquals(handler, original));
			}
		}
		/// <summary>
		/// Occurs when data has been received from a remote endpoint.
		/// </summary>
		public event EventHandler<TransportOperationCompleteEventArgs> DataReceived
		{
			add
			{
				EventHandler<TransportOperationCompleteEventArgs> handler = dataReceivedEvent;
				EventHandler<TransportOperationCompleteEventArgs> original;

				do {
					original = handler;
					EventHandler<TransportOperationCompleteEventArgs> desired = original + value;
					handler = Interlocked.CompareExchange(ref dataReceivedEvent, desired, original);
				} while (!ReferenceEquals(handler, original));
			}

			remove
			{
				EventHandler<TransportOperationCompleteEventArgs> handler = dataReceivedEvent;
				EventHandler<TransportOperationCompleteEventArgs> original;

				do {
					original = handler;
					EventHandler<TransportOperationCompleteEventArgs> desired = original - value;
					handler = Interlocked.CompareExchange(ref dataReceivedEvent, desired, original);
				} while (!ReferenceEquals(handler, original));
			}
		}
		/// <summary>
		/// Occurs when data has been sent to a remote endpoint.
		/// </summary>
		public event EventHandler<TransportOperationCompleteEventArgs> DataSent
		{
			add
			{
				EventHandler<TransportOperationCompleteEventArgs> handler = dataSentEvent;
				EventHandler<TransportOperationCompleteEventArgs> original;

				do {
					original = handler;
					EventHandler<TransportOperationCompleteEventArgs> desired = original + value;
					handler = Interlocked.CompareExchange(ref dataSentEvent, desired, original);
				} while (!ReferenceEquals(handler, original));
			}

			remove
			{
				EventHandler<TransportOperationCompleteEventArgs> handler = dataSentEvent;
				EventHandler<TransportOperationCompleteEventArgs> original;

				do {
					original = handler;
					EventHandler<TransportOperationCompleteEventArgs> desired = original - value;
					handler = Interlocked.CompareExchange(ref dataSentEvent, desired, original);
				} while (!ReferenceEquals(handler, original));
			}
		}
		/// <summary>
		/// Occurs when data packet loss occurred or an error occurs while connecting, sending or receiving data.
		/// </summary>
		public event EventHandler<TransportOperationErrorEventArgs> ErrorOccurred
		{
			add
			{
				EventHandler<TransportOperationErrorEventArgs> handler = errorEvent;
				EventHandler<TransportOperationErrorEventArgs> original;

				do {
					original = handler;
					EventHandler<TransportOperationErrorEventArgs> desired = original + value;
					handler = Interlocked.CompareExchange(ref errorEvent, desired, original);
				} while (!ReferenceEquals(handler, original));
			}

			remove
			{
				EventHandler<TransportOperationErrorEventArgs> handler = errorEvent;
				EventHandler<TransportOperationErrorEventArgs> original;

				do {
					original = handler;
					EventHandler<TransportOperationErrorEventArgs> desired = original - value;
					handler = Interlocked.CompareExchange(ref errorEvent, desired, original);
				} while (!ReferenceEquals(handler, original));
			}
		}
		/// <summary>
		/// Occurs when the client is closed, either locally or remotely.
		/// </summary>
		public event EventHandler<TransportOperationCompleteEventArgs> Disconnect
		{
			add
			{
				EventHandler<TransportOperationCompleteEventArgs> handler = disconnectEvent;
				EventHandler<TransportOperationCompleteEventArgs> original;

				do {
					original = handler;
					EventHandler<TransportOperationCompleteEventArgs> desired = original + value;
					handler = Interlocked.CompareExchange(ref disconnectEvent, desired, original);
				} while (!ReferenceEquals(handler, original));
			}

			remove
			{
				EventHandler<TransportOperationCompleteEventArgs> handler = disconnectEvent;
				EventHandler<TransportOperationCompleteEventArgs> original;

				do {
					original = handler;
					EventHandler<TransportOperationCompleteEventArgs> desired = original - value;
					handler = Interlocked.CompareExchange(ref disconnectEvent, desired, original);
				} while (!ReferenceEquals(handler, original));
			}
		}
		#endregion

		#region OnXXXX
		/// <summary>
		/// Called when the client is successfully connected to a remote endpoint.
		/// </summary>
		protected virtual void OnConnected(TransportOperationCompleteEventArgs e) {
			// Copying to a local first means an unsubscribe between the null check and the call
			// cannot leave a null delegate to invoke.
			EventHandler<TransportOperationCompleteEventArgs> handler = connectedEvent;

			if (handler != null) {
				handler(this, e);
			}
		}
		/// <summary>
		/// Called when data packet loss occurred or an error occurs while connecting, sending or receiving data.
		/// </summary>
		protected virtual void OnError(TransportOperationErrorEventArgs e) {
			EventHandler<TransportOperationErrorEventArgs> handler = errorEvent;

			if (handler != null) {
				handler(this, e);
			}
		}
		/// <summary>
		/// Called when the client is closed, either locally or remotely.
		/// </summary>
		protected virtual void OnDisconnect(TransportOperationCompleteEventArgs e) {
			EventHandler<TransportOperationCompleteEventArgs> handler = disconnectEvent;

			if (handler != null) {
				handler(this, e);
			}
		}
		/// <summary>
		/// Called when data has been received from a remote endpoint.
		/// </summary>
		protected virtual void OnReceive(TransportOperationCompleteEventArgs e) {
			EventHandler<TransportOperationCompleteEventArgs> handler = dataReceivedEvent;

			if (handler != null) {
				handler(this, e);
			}
		}
		/// <summary>
		/// Called when data has been sent to a remote endpoint.
		/// </summary>
		protected virtual void OnDataSent(TransportOperationCompleteEventArgs e) {
			EventHandler<TransportOperationCompleteEventArgs> handler = dataSentEvent;

			if (handler != null) {
				handler(this, e);
			}
		}
		#endregion
	}
}
