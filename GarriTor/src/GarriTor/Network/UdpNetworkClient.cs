using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GarriTor.Logging;

namespace GarriTor.Network
{
    /// <summary>
    ///     Provides data-gram (UDP) communication over a network.
    /// </summary>
    public class UdpNetworkClient : INetworkClient
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ILog log = LogProvider.For<UdpNetworkClient>();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AddressFamily family = AddressFamily.InterNetwork;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool isClosed;

        /// <summary>
        ///     Receive buffer size in bytes.
        /// </summary>
        public int ReceiveBufferSize = 8192;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Socket socket;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private SocketOptionLevel socketOptionLevel;

        /// <summary>
        ///     State of UDP communication layer.
        /// </summary>
        public State State;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool _allowFragmentation = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private IPEndPoint _remoteEndPoint;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private IPEndPoint _localEndPoint;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private EventHandler<TransportOperationErrorEventArgs> _errorOccurred;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private EventHandler<TransportOperationCompleteEventArgs> _dataSent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private EventHandler<TransportOperationCompleteEventArgs> _dataReceived;

        /// <summary>
        ///     Initializes a new instance of the <see cref="UdpNetworkClient" /> class.
        /// </summary>
        public UdpNetworkClient()
        {
            // The default binds to any IPv4 address with port 0, which lets the OS pick the port
            // at Bind.
            LocalEndPoint = new IPEndPoint(IPAddress.Any, 0);
        }

        /// <summary>
        ///     Allows sending UDP data packets larger than ~1400 bytes (MTU), i.e. fragmenting large data packets into multiple
        ///     UDP fragments (i.e. IP packets). Can help achieve maximum throughput, but could fill low capacity packet queues
        ///     up-stream resulting in packet loss. Most often <tt>true</tt> is the value you want.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowFragmentation
        {
            get => _allowFragmentation;
            set => _allowFragmentation = value;
        }


        /// <summary>
        ///     End point of remote host to send and receive UDP packets to and from. You must set this property if you don't use
        ///     connection mode, i.e. don't want a UDP connection, which requires calling <tt>Connect(..)</tt> method after
        ///     setting this property.
        /// </summary>
        public IPEndPoint RemoteEndPoint
        {
            get => _remoteEndPoint;
            set => _remoteEndPoint = value;
        }

        /// <summary>
        ///     End point which we'll bind to and receive UDP packets on, i.e. listen for incoming data gram.
        /// </summary>
        public IPEndPoint LocalEndPoint
        {
            get => _localEndPoint;
            set => _localEndPoint = value;
        }

        /// <summary>
        ///     Closes the UDP channel
        /// </summary>
        public void Close()
        {
            // The flag is set before taking the lock, so a completion already queued sees it and
            // does not restart receiving.
            isClosed = true;
            lock (this)
            {
                // Close() before StartInit leaves the socket null. Calling it again closes an
                // already closed socket.
                if (socket == null)
                {
                    return;
                }
                socket.Close();
            }
        }

        /// <summary>
        ///     Binds UDP port to listening on (and send UDP data to).
        /// </summary>
        /// <returns>The local end point the socket is bound to.</returns>
        public EndPoint Bind()
        {
            log.Debug(() => string.Format("Binding to address: '{0}'.", LocalEndPoint));
            socket.Bind(LocalEndPoint);
            LocalEndPoint = socket.LocalEndPoint as IPEndPoint;
            return socket.LocalEndPoint;
        }

        /// <summary>
        ///     Creates the base socket, but doesn't bind it.
        /// </summary>
        /// <returns>True if socket creation succeeded, otherwise false.</returns>
        public bool StartInit()
        {
            // The socket family follows LocalEndPoint, so an IPv6 address must be set before this
            // call. For IPv4 the option level stays at its default value, SocketOptionLevel.IP.
            family = LocalEndPoint.AddressFamily;
            if (family == AddressFamily.InterNetworkV6)
            {
                socketOptionLevel = SocketOptionLevel.IPv6;
            }

            try
            {
                // This OS receive buffer of 4194304 bytes (4 MiB) is separate from
                // ReceiveBufferSize, which sizes each managed buffer for a single datagram.
                socket = new Socket(family, SocketType.Dgram, ProtocolType.Udp) {ReceiveBufferSize = 4194304};

                // Report Packet Information through callbacks in Socket.RecvFromAsync(..) SocketEventArgs.PacketInformation
                // http://msdn.microsoft.com/en-us/library/system.net.sockets.socketoptionname.aspx
                socket.SetSocketOption(socketOptionLevel, SocketOptionName.PacketInformation, true);

                // Sets the dont fragment flag in the IP header (i.e. prevents fragmentation on router)
                // MTU (max transmission unit) is approximately 1500 bytes, depends and should be configured
                // on network devices (routers, switches and computer network cards).
                socket.DontFragment = !AllowFragmentation;
            }
            catch (Exception e)
            {
                // Failure is only traced and reported as false. Callers must check the result
                // before calling Bind, which uses the socket.
                Trace.WriteLine(Errors.CANT_CREATE_SOCKET.ToString(), e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        ///     Finishes initializing by starting a "receive chain".
        /// </summary>
        /// <param name="startReceiving">Determines whether this instance should start receiving more data.</param>
        /// <returns>True on success, otherwise false.</returns>
        public bool FinishInit(bool startReceiving = true)
        {
            if (startReceiving)
            {
                StartReceiveChain();
            }
            return true;
        }

        /// <summary>
        ///     Creates a socket, binds it to the end-point found in LocalEndPoint and finally starts receiving i.e. listening.
        /// </summary>
        /// <returns>True if socket is created, bound and started receiving, otherwise false.</returns>
        public bool SimpleInit()
        {
            // The results of StartInit and FinishInit are not checked; a failed StartInit shows up
            // as an exception thrown from Bind.
            StartInit();
            Bind();
            FinishInit();
            return true;
        }

        /// <summary>
        ///     Starts an IO callback. New receive is started immediately after a receive has been completed.
        /// </summary>
        public void StartReceiveChain()
        {
            // After Close() no new receive is started, which ends the chain started by FinishInit.
            if (isClosed)
            {
                return;
            }
            try
            {
                var transportOperationCompleteEventArgs = new UdpTransportOperationCompleteEventArgs(Mode.Receive,
                    RemoteEndPoint);

                // RemoteEndPoint is copied into the args because ReceiveFromAsync requires one.
                // With no remote set, ReceiveAsync is used and the field stays null.
                var e = new SocketAsyncEventArgs
                {
                    UserToken = transportOperationCompleteEventArgs,
                    RemoteEndPoint = RemoteEndPoint
                };
                // A datagram larger than ReceiveBufferSize (8192 bytes by default) does not fit in
                // this buffer, so the field should be set before receiving starts.
                e.SetBuffer(new byte[ReceiveBufferSize], 0, ReceiveBufferSize);
                e.Completed += OperationCompleted;

                //Cave: do not simply unify both calls, because of in Mono .Net Core, the Socket-RemoteEndpoint gets ignored. / Server must communicate via 127.0.0.1
                if (RemoteEndPoint == null ? !socket.ReceiveAsync(e) : !socket.ReceiveFromAsync(e))
                {
                    // A false return means the receive finished synchronously and Completed will
                    // not fire, so the result is handed to the thread pool. A long run of
                    // synchronous completions therefore does not recurse on one stack.
                    ThreadPool.QueueUserWorkItem(_ => OperationCompleted(this, e));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This overload reuses existing args with a new buffer. It is not called within this
        /// class; the receive path builds new args through the public overload.
        /// </summary>
        private void StartReceiveChain(SocketAsyncEventArgs e)
        {
            if (isClosed)
            {
                return;
            }
            try
            {
                e.RemoteEndPoint = RemoteEndPoint;
                e.SetBuffer(new byte[ReceiveBufferSize], 0, ReceiveBufferSize);
                if (RemoteEndPoint == null ? !socket.ReceiveAsync(e) : !socket.ReceiveFromAsync(e))
                {
                    OperationCompleted(this, e);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     Asynchronously write data to remote host on Port given in LocalPort unless a connection is created.
        /// </summary>
        /// <param name="buffer">Buffer to write data from.</param>
        /// <returns>Type result of async operation.</returns>
        public AsyncResultType Send(ArraySegment<byte> buffer)
        {
            // The segment is wrapped without copying, so the caller must not change the array
            // until DataSent is raised.
            return Send(new OffsetBuffer<byte>(buffer.Array, buffer.Offset, buffer.Count));
        }

        /// <summary>
        ///     Asynchronously write data to remote host on Port given in LocalPort unless a connection is created.
        /// </summary>
        /// <param name="buffer">Buffer to write data from.</param>
        /// <returns>Type result of async operation.</returns>
        public AsyncResultType Send(OffsetBuffer<byte> buffer)
        {
            var transportOperationCompleteEventArgs = new UdpTransportOperationCompleteEventArgs(Mode.Send,
                RemoteEndPoint);

            var e = new SocketAsyncEventArgs();

            // Set buffer to send.
            e.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
            e.UserToken = transportOperationCompleteEventArgs;

            // Set destination to send to.
            e.RemoteEndPoint = RemoteEndPoint;

            //Set operation completed event callback (must always be set, even if no operations are to be made on completion).
            //Note that this event callback occurs once for the entire UDP-packet transfer, i.e. not once for every fragment
            //sent/received within the UDP layer (i.e. IP-layer fragmentation)
            e.Completed += OperationCompleted;

            //Send het datagram
            if (!socket.SendToAsync(e))
            {
                // The send completed synchronously, so Completed does not fire; its result is
                // handled here.
                OperationCompleted(this, e);
                return AsyncResultType.IoReturned;
            }
            return AsyncResultType.IoPending;
        }

        /// <summary>
        ///     Invoked when a socket operation fails.
        /// </summary>
        public event EventHandler<TransportOperationErrorEventArgs> ErrorOccurred
        {
            add
            {
                // Add and remove use a lock-free compare-and-swap loop. If another thread changed
                // the delegate between the read and the swap, CompareExchange returns the newer
                // value and the loop retries with it.
                var current = _errorOccurred;
                EventHandler<TransportOperationErrorEventArgs> handler;
                do
                {
                    handler = current;
                    var handler2 = (EventHandler<TransportOperationErrorEventArgs>) Delegate.Combine(handler, value);
                    current = Interlocked.CompareExchange(ref _errorOccurred, handler2, handler);
                } while (current != handler);
            }
            remove
            {
                var current = _errorOccurred;
                EventHandler<TransportOperationErrorEventArgs> handler;
                do
                {
                    handler = current;
                    var handler2 = (EventHandler<TransportOperationErrorEventArgs>) Delegate.Remove(handler, value);
                    current = Interlocked.CompareExchange(ref _errorOccurred, handler2, handler);
                } while (current != handler);
            }
        }

        /// <summary>
        ///     Invoked when data is sent to a remote host.
        /// </summary>
        public event EventHandler<TransportOperationCompleteEventArgs> DataSent
        {
            add
            {
                var current = _dataSent;
                EventHandler<TransportOperationCompleteEventArgs> handler;
                do
                {
                    handler = current;
                    var handler2 = (EventHandler<TransportOperationCompleteEventArgs>) Delegate.Combine(handler, value);
                    current = Interlocked.CompareExchange(ref _dataSent, handler2, handler);
                } while (current != handler);
            }
            remove
            {
                var current = _dataSent;
                EventHandler<TransportOperationCompleteEventArgs> handler;
                do
                {
                    handler = current;
                    var handler2 = (EventHandler<TransportOperationCompleteEventArgs>) Delegate.Remove(handler, value);
                    current = Interlocked.CompareExchange(ref _dataSent, handler2, handler);
                } while (current != handler);
            }
        }

        /// <summary>
        ///     Invoked when data is received from a remote client or host.
        /// </summary>
        public event EventHandler<TransportOperationCompleteEventArgs> DataReceived
        {
            add
            {
                var current = _dataReceived;
                EventHandler<TransportOperationCompleteEventArgs> handler;
                do
                {
                    handler = current;
                    var handler2 = (EventHandler<TransportOperationCompleteEventArgs>) Delegate.Combine(handler, value);
                    current = Interlocked.CompareExchange(ref _dataReceived, handler2, handler);
                } while (current != handler);
            }
            remove
            {
                var current = _dataReceived;
                EventHandler<TransportOperationCompleteEventArgs> handler;
                do
                {
                    handler = current;
                    var handler2 = (EventHandler<TransportOperationCompleteEventArgs>) Delegate.Remove(handler, value);
                    current = Interlocked.CompareExchange(ref _dataReceived, handler2, handler);
                } while (current != handler);
            }
        }

        /// <summary>
        ///     Asynchronously write data to remote host on Port given in LocalPort unless a connection is created.
        /// </summary>
        /// <param name="message">String to send.</param>
        /// <returns>Type result of async operation.</returns>
        public AsyncResultType Send(string message)
        {
            // The text is encoded as ASCII bytes before sending, and the whole array becomes one
            // datagram.
            return Send(Encoding.ASCII.GetBytes(message));
        }


        /// <summary>
        ///     Asynchronously write data to remote host on Port given in LocalPort unless a connection is created.
        /// </summary>
        /// <param name="buffer">Bytes to send.</param>
        /// <returns>Type result of async operation.</returns>
        public AsyncResultType Send(byte[] buffer)
        {
            return Send(new OffsetBuffer<byte>(buffer));
        }


        private void OperationCompleted(object sender, SocketAsyncEventArgs e)
        {
            // Completions arrive on I/O threads and, when an operation finishes synchronously, on
            // the calling thread. Holding the lock makes handlers run one at a time, and it is the
            // same lock Close() takes around socket.Close().
            lock (this)
            {
                var transportOperationCompleteEventArgs = e.UserToken as UdpTransportOperationCompleteEventArgs;
                if (e.SocketError != SocketError.Success)
                {
                    // OperationAborted is what a pending operation reports once Close() has closed
                    // the socket. It is neither reported to subscribers nor does it set State, so
                    // closing stays quiet.
                    if (e.SocketError == SocketError.OperationAborted)
                    {
                        log.Debug("Possibly object disposed.");
                        e.Dispose();
                        return;
                    }
                    State = State.Error;
                    OnError(new TransportOperationErrorEventArgs(e.SocketError));
                    e.Dispose();

                    //in case SendTo is invoked first, before calling StartReceiveChain()
                    if (transportOperationCompleteEventArgs != null && transportOperationCompleteEventArgs.Mode == Mode.Receive)
                    {
                        // A failed receive, such as a connection reset, ends the pending receive, so
                        // a new chain is started here; otherwise nothing would be listening again after
                        // an earlier send drew an ICMP port-unreachable reply. Send and error
                        // results for other modes do not restart anything.
                        StartReceiveChain();
                    }
                    return;
                }

                // This point is reached only with SocketError.Success. The user token was set by
                // StartReceiveChain or Send, so its Mode tells which event to raise.
                switch (transportOperationCompleteEventArgs.Mode)
                {
                    case Mode.Receive:
                        transportOperationCompleteEventArgs.BytesTransferred = e.BytesTransferred;

                        // The buffer is exposed with offset 0 and the received length. A fresh
                        // array is allocated for every receive, so subscribers may keep this
                        // buffer after the handler returns.
                        transportOperationCompleteEventArgs.Buffer = new OffsetBuffer<byte>(e.Buffer, 0,
                            e.BytesTransferred);

                        // RemoteEndPoint is only filled in by ReceiveFromAsync. With plain
                        // ReceiveAsync the endpoint taken at construction is left unchanged.
                        if (e.RemoteEndPoint != null)
                        {
                            transportOperationCompleteEventArgs.RemoteEndpoint = e.RemoteEndPoint;
                        }

                        //Raise the event
                        OnDataReceived(transportOperationCompleteEventArgs);
                        // The args are disposed before the next receive, and each receive builds
                        // new args and a new buffer. The event args must therefore not be reused
                        // after the handler runs.
                        e.Dispose();

                        //Receive more datagrams
                        StartReceiveChain();
                        break;

                    case Mode.Send:
                        transportOperationCompleteEventArgs.BytesTransferred = e.BytesTransferred;
                        OnDataSent(transportOperationCompleteEventArgs);
                        e.Dispose();
                        break;

                    default:
                        e.Dispose();
                        break;
                }
            }
        }

        /// <summary>
        ///     Raises the ErrorOccurred event.
        /// </summary>
        ///<param name="e">A <see cref="TransportOperationErrorEventArgs" /> instance containing event data.</param>
        protected virtual void OnError(TransportOperationErrorEventArgs e)
        {
            // The field is read once, so a handler removed at the same time on another thread may
            // still be invoked this one last time.
            _errorOccurred?.Invoke(this, e);
        }

        /// <summary>
        ///     Raises the DataSend event.
        /// </summary>
        /// <param name="e">A <see cref="TransportOperationCompleteEventArgs" /> instance containing event data.</param>
        protected virtual void OnDataSent(TransportOperationCompleteEventArgs e)
        {
            _dataSent?.Invoke(this, e);
        }

        /// <summary>
        ///     Raises the DataReceived event.
        /// </summary>
        /// <param name="e">A <see cref="TransportOperationCompleteEventArgs" /> instance containing event data.</param>
        protected virtual void OnDataReceived(TransportOperationCompleteEventArgs e)
        {
            _dataReceived?.Invoke(this, e);
        }
    }
}
