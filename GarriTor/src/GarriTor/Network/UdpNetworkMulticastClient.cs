/*
 * Joins an IPv4 UDP multicast group and exchanges datagrams with it through SocketAsyncEventArgs
 * operations, reporting results via the DataReceived, DataSent and ErrorOccurred events. Setup
 * runs in three steps that must come in order: StartInit creates and configures the socket, Bind
 * attaches it to LocalEndPoint, and FinishInit joins the group at RemoteEndPoint and starts the
 * receive chain; SimpleInit runs all three. Each completed receive, and each failed one other than
 * an aborted one, posts the next receive. With UseThreading, completed receives are queued for a
 * background thread that raises DataReceived; otherwise it is raised on the completing thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GarriTor.Helpers;

namespace GarriTor.Network
{
    public class UdpNetworkMulticastClient
        : INetworkClient
    {
        public UdpNetworkMulticastClient()
        {
            eventArgsQueue = new Queue<SocketAsyncEventArgs>();
            packetEvent = new AutoResetEvent(false);
            ReceiveBufferSize = 32768;
            SendBufferSize = 8192;
            // A multicast TTL of 1 keeps sent datagrams from being forwarded past the first
            // router, so they stay on the local subnet.
            TimeToLive = 1;
            ReuseAddress = true;
            // FinishInit joins the group at RemoteEndPoint.Address and Send targets
            // RemoteEndPoint, so this must hold the group address and port before those calls.
            RemoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
            UseThreading = false;
            // With Any and port 0, Bind lets the system choose the address and port and then
            // stores the result here.
            LocalEndPoint = new IPEndPoint(IPAddress.Any, 0);
        }

        /// <summary>
        /// Read by FinishInit only when InterfaceResolveMethod is Manual.
        /// </summary>
        public int ManualNetworkInterfaceIndex { get; set; }

        /// <summary>
        /// Sets both the socket's receive buffer option and the length of the byte array each
        /// receive is given.
        /// </summary>
        public int ReceiveBufferSize { get; set; }

        public int SendBufferSize { get; set; }

        public int TimeToLive { get; set; }

        public bool ReuseAddress { get; set; }

        public bool UseThreading { get; set; }

        public IPEndPoint RemoteEndPoint { get; set; }

        public IPEndPoint LocalEndPoint { get; set; }

        /// <summary>
        /// Chooses how FinishInit picks the interface for the group membership and for outgoing
        /// multicast.
        /// </summary>
        public MulticastNetworkInterfaceResolveMethod InterfaceResolveMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly Queue<SocketAsyncEventArgs> eventArgsQueue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly AutoResetEvent packetEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private SocketAsyncEventArgs currentSocketAsyncEventArgs;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isClosed;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private volatile bool isProcessingThreadRunning;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private MulticastOption mCastOption;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Thread processingThread;

        protected Socket socket;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<TransportOperationErrorEventArgs> errorOccurred;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<TransportOperationCompleteEventArgs> dataSent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private EventHandler<TransportOperationCompleteEventArgs> dataReceived;

        public virtual void Close()
        {
            // Set before taking the lock so receive completions racing with Close stop re-arming
            // right away.
            isClosed = true;
            // The lock serializes concurrent Close calls, and every exception inside is caught.
            lock (this)
            {
                try
                {
                    // The processing thread is stopped and joined before the socket goes; receives
                    // it has not reached are cleared when its loop exits.
                    if (UseThreading) StopProcessingThread();
                    if (currentSocketAsyncEventArgs != null)
                    {
                        try
                        {
                            currentSocketAsyncEventArgs.Completed -= OperationCompleted;
                            currentSocketAsyncEventArgs.Dispose();
                            currentSocketAsyncEventArgs = null;
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Nothing further to release when no socket was ever created.
                    if (socket == null) return;
                    SocketDropMemberShip();
                    socket.Close();
                    socket.Dispose();
                }
                catch (Exception)
                {
                }
            }
        }

        public EndPoint Bind()
        {
            // Must follow StartInit, which creates the socket and sets ReuseAddress, an option
            // that only takes effect when set before binding.
            socket.Bind(LocalEndPoint);
            LocalEndPoint = socket.LocalEndPoint as IPEndPoint;
            return socket.LocalEndPoint;
        }

        public bool StartInit()
        {
            try
            {
                // Creates a new socket on each call; any failure while setting options is traced
                // and reported as false instead of thrown.
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress,ReuseAddress ? 1 : 0);
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, TimeToLive);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, ReceiveBufferSize);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, SendBufferSize);
                // Sets the don't-fragment flag, so datagrams larger than the path MTU are not
                // split into IP fragments.
                socket.DontFragment = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("socket unable to initialize", ex.ToString());
                return false;
            }

            return true;
        }

        public virtual bool FinishInit(bool startReceiving = true)
        {
            // Requires Bind to have run. Automatic and any unlisted value both look up an
            // interface index; Manual uses ManualNetworkInterfaceIndex; Default joins on the
            // interface of LocalEndPoint.Address, which with the constructor's Any lets the system
            // choose.
            switch (InterfaceResolveMethod)
            {
                case MulticastNetworkInterfaceResolveMethod.Automatic:
                    mCastOption = new MulticastOption(RemoteEndPoint.Address, GetNetworkInterfaceIndex());
                    break;
                case MulticastNetworkInterfaceResolveMethod.Manual:
                    mCastOption = new MulticastOption(RemoteEndPoint.Address, ManualNetworkInterfaceIndex);
                    break;
                case MulticastNetworkInterfaceResolveMethod.Default:
                    mCastOption = new MulticastOption(RemoteEndPoint.Address, LocalEndPoint.Address);
                    break;
                default:
                    mCastOption = new MulticastOption(RemoteEndPoint.Address, GetNetworkInterfaceIndex());
                    break;
            }

            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, mCastOption);
            // For the index-based methods, outgoing multicast is also pinned to an interface. This
            // socket option takes an interface index in network byte order, which is why
            // HostToNetworkOrder is applied. It is the index the membership above was joined with.
            if (InterfaceResolveMethod != MulticastNetworkInterfaceResolveMethod.Default)
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface,
                    IPAddress.HostToNetworkOrder(mCastOption.InterfaceIndex));
            if (UseThreading) StartProcessingThread();
            // Passing false lets a caller post the first receive later through StartReceiveChain.
            if (startReceiving) StartReceiveChain();
            return true;
        }

        public bool SimpleInit()
        {
            // Runs the three setup steps in their required order and starts receiving; exceptions
            // from Bind or FinishInit reach the caller.
            StartInit();
            Bind();
            FinishInit();
            return true;
        }

        public void StartReceiveChain()
        {
            // Ends the chain after Close; completion handlers call this method to re-arm.
            if (isClosed)
                return;

            try
            {
                // Each receive gets its own args, token and a fresh buffer of ReceiveBufferSize
                // bytes, so a buffer handed to DataReceived is not overwritten by the next
                // receive.
                var usrArgq = new UdpTransportOperationCompleteEventArgs(Mode.Receive, RemoteEndPoint);
                var eventArgs = new SocketAsyncEventArgs
                {
                    UserToken = usrArgq,
                    RemoteEndPoint = RemoteEndPoint
                };
                eventArgs.SetBuffer(new byte[ReceiveBufferSize], 0, ReceiveBufferSize);
                eventArgs.Completed += OperationCompleted;
                currentSocketAsyncEventArgs = eventArgs;

                // A false return means the receive finished synchronously and Completed will not
                // be raised, so the handler is handed to the thread pool. A run of synchronous
                // completions therefore does not recurse on one stack.
                if (!socket.ReceiveFromAsync(eventArgs)) ThreadPool.QueueUserWorkItem(_ => OperationCompleted(this, eventArgs));
            }
            catch (Exception)
            {
                // A failure here ends the chain, since only a completion re-arms it.
                Trace.WriteLine("Error While Receiving!");
            }
        }

        public AsyncResultType Send(ArraySegment<byte> buffer)
        {
            var usrArg = new UdpTransportOperationCompleteEventArgs(Mode.Send, RemoteEndPoint);
            var e = new SocketAsyncEventArgs();
            // The caller's array is used directly, not copied, so it must stay unchanged until the
            // send completes.
            e.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
            e.UserToken = usrArg;
            e.RemoteEndPoint = RemoteEndPoint;
            e.Completed += OperationCompleted;

            // True means the send is in flight and DataSent comes later from the Completed event;
            // false means it already finished, so the handler runs here on the caller's thread
            // before returning.
            if (socket.SendToAsync(e))
                return AsyncResultType.IoPending;
            OperationCompleted(this, e);
            return AsyncResultType.IoReturned;
        }

        public AsyncResultType Send(OffsetBuffer<byte> buffer)
        {
            var usrArg = new UdpTransportOperationCompleteEventArgs(Mode.Send, RemoteEndPoint);
            var e = new SocketAsyncEventArgs();
            // Same flow as the ArraySegment overload.
            e.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
            e.UserToken = usrArg;
            e.RemoteEndPoint = RemoteEndPoint;
            e.Completed += OperationCompleted;

            if (socket.SendToAsync(e))
                return AsyncResultType.IoPending;
            OperationCompleted(this, e);
            return AsyncResultType.IoReturned;
        }

        public event EventHandler<TransportOperationErrorEventArgs> ErrorOccurred
        {
            add
            {
                var handler = errorOccurred;
                EventHandler<TransportOperationErrorEventArgs> changed;
                // Lock-free subscribe: the combined delegate is stored only if the field still
                // holds the value it was built from; otherwise CompareExchange returns the newer
                // value and the loop rebuilds. If another thread adds B after this one read A, the
                // exchange fails, handler becomes A+B, and the next pass stores A+B+value.
                do
                {
                    changed = handler;
                    var combined = (EventHandler<TransportOperationErrorEventArgs>) Delegate.Combine(changed, value);
                    handler = Interlocked.CompareExchange(ref errorOccurred, combined, changed);
                } while (handler != changed);
            }
            remove
            {
                var handler = errorOccurred;
                EventHandler<TransportOperationErrorEventArgs> changed;
                // Unsubscribing uses the same retry loop with Delegate.Remove, as do the DataSent
                // and DataReceived accessors below.
                do
                {
                    changed = handler;
                    var combined = (EventHandler<TransportOperationErrorEventArgs>) Delegate.Remove(changed, value);
                    handler = Interlocked.CompareExchange(ref errorOccurred, combined, changed);
                } while (handler != changed);
            }
        }

        public event EventHandler<TransportOperationCompleteEventArgs> DataSent
        {
            add
            {
                var handler = dataSent;
                EventHandler<TransportOperationCompleteEventArgs> changed;
                do
                {
                    changed = handler;
                    var combined = (EventHandler<TransportOperationCompleteEventArgs>) Delegate.Combine(changed, value);
                    handler = Interlocked.CompareExchange(ref dataSent, combined, changed);
                } while (handler != changed);
            }
            remove
            {
                var handler = dataSent;
                EventHandler<TransportOperationCompleteEventArgs> changed;
                do
                {
                    changed = handler;
                    var combined = (EventHandler<TransportOperationCompleteEventArgs>) Delegate.Remove(changed, value);
                    handler = Interlocked.CompareExchange(ref dataSent, combined, changed);
                } while (handler != changed);
            }
        }

        public event EventHandler<TransportOperationCompleteEventArgs> DataReceived
        {
            add
            {
                var handler = dataReceived;
                EventHandler<TransportOperationCompleteEventArgs> changed;
                do
                {
                    changed = handler;
                    var combined = (EventHandler<TransportOperationCompleteEventArgs>) Delegate.Combine(changed, value);
                    handler = Interlocked.CompareExchange(ref dataReceived, combined, changed);
                } while (handler != changed);
            }
            remove
            {
                var handler = dataReceived;
                EventHandler<TransportOperationCompleteEventArgs> changed;
                do
                {
                    changed = handler;
                    var combined = (EventHandler<TransportOperationCompleteEventArgs>) Delegate.Remove(changed, value);
                    handler = Interlocked.CompareExchange(ref dataReceived, combined, changed);
                } while (handler != changed);
            }
        }

        protected virtual void SocketDropMemberShip() 
            => socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.DropMembership, mCastOption);

        protected void StartProcessingThread()
        {
            if (processingThread != null) Precondition.Evaluate(false, "Processing thread already exists");
            // A background thread does not keep the process alive if Close is never called.
            processingThread = new Thread(DataReceivedProcessingThread)
                {Name = "Processing Thread", IsBackground = true};
            processingThread.Start();
        }

        private void StopProcessingThread()
        {
            if (!isProcessingThreadRunning)
            {
                if (processingThread != null) Precondition.Evaluate(false, "Processing thread is not running");
                return;
            }

            isProcessingThreadRunning = false;
            // Wakes the thread if it is blocked in WaitOne so it can see the cleared flag and
            // exit.
            packetEvent.Set();
            // Skips Join when called on the processing thread itself, as with Close from a
            // DataReceived handler, which would otherwise wait on itself forever.
            if (processingThread != Thread.CurrentThread) processingThread.Join();
            processingThread = null;
        }

        private long GetQueueSize()
        {
            lock (eventArgsQueue)
            {
                return eventArgsQueue.Count;
            }
        }

        protected int GetNetworkInterfaceIndex()
        {
            // Takes the first interface, in the order GetAllNetworkInterfaces returns, whose
            // upper-cased name lacks VIRTUAL, that has multicast addresses, supports multicast, is
            // up and has IPv4 properties, and returns its IPv4 index.
            foreach (var net in NetworkInterface.GetAllNetworkInterfaces()
                .Where(net => !net.Name.ToUpper().Contains("VIRTUAL")))
                if (net.GetIPProperties().MulticastAddresses.Any() && net.SupportsMulticast &&
                    OperationalStatus.Up == net.OperationalStatus)
                {
                    var ipProperties = net.GetIPProperties().GetIPv4Properties();
                    if (ipProperties != null) return ipProperties.Index;
                }

            // Falls back to index 1 when no interface matches.
            return 1;
        }

        public AsyncResultType Send(string message) 
            => Send(Encoding.ASCII.GetBytes(message));

        public AsyncResultType Send(byte[] buffer) 
            => Send(new ArraySegment<byte>(buffer));

        private void OperationCompleted(object sender, SocketAsyncEventArgs e)
        {
            // Runs for both receives and sends, on an I/O thread, a thread-pool thread or the
            // sending thread; the token records which kind of operation finished.
            var usrArg = e.UserToken as UdpTransportOperationCompleteEventArgs;

            // Errors are handled before the mode switch. A failed receive starts a new receive,
            // so receiving goes on after the error.
            if (e.SocketError != SocketError.Success)
            {
                // Aborted operations, which include those cancelled when the socket is closed, are
                // disposed without raising an error or re-arming, so the chain ends after Close.
                if (e.SocketError == SocketError.OperationAborted)
                {
                    Trace.WriteLine("OperationAbort");
                    e.Dispose();
                    return;
                }

                OnErrorOccured(new TransportOperationErrorEventArgs(e.SocketError));
                e.Dispose();
                // A failed send only raises ErrorOccurred; DataSent is not raised for it.
                if (usrArg != null && usrArg.Mode == Mode.Receive) StartReceiveChain();
                return;
            }

            if (usrArg == null)
                return;

            switch (usrArg.Mode)
            {
                case Mode.Receive:
                {
                    // In threaded mode the args are queued undisposed, since the processing thread
                    // reads their buffer and disposes them, and the next receive is posted at once
                    // without waiting for handlers.
                    if (UseThreading)
                    {
                        if (isProcessingThreadRunning)
                        {
                            lock (eventArgsQueue) eventArgsQueue.Enqueue(e);
                            packetEvent.Set();
                        }
                    }
                    else
                    {
                        // Without threading, DataReceived runs on this completion thread and the
                        // next receive is posted only after it returns, so a slow handler delays
                        // receiving.
                        usrArg.BytesTransferred = e.BytesTransferred;
                        // The buffer covers only the bytes received: a 100-byte datagram in a
                        // 32768-byte array gives offset 0, count 100.
                        usrArg.Buffer = new OffsetBuffer<byte>(e.Buffer, 0, e.BytesTransferred);
                        if (e.RemoteEndPoint != null) usrArg.RemoteEndpoint = e.RemoteEndPoint;
                        OnDataReceived(usrArg);
                        e.Dispose();
                    }
                    StartReceiveChain();
                    break;
                }

                case Mode.Send:
                {
                    // The send token already holds RemoteEndPoint; only the byte count is filled
                    // in.
                    usrArg.BytesTransferred = e.BytesTransferred;
                    OnDataSent(usrArg);
                    e.Dispose();
                    break;
                }
            }
        }

        protected virtual void OnErrorOccured(TransportOperationErrorEventArgs e)
        {
            // Copying the field to a local means a concurrent unsubscribe cannot null it between
            // the check and the call.
            var handler = errorOccurred;
            handler?.Invoke(this, e);
        }

        protected virtual void OnDataSent(TransportOperationCompleteEventArgs e)
        {
            var handler = dataSent;
            handler?.Invoke(this, e);
        }

        protected virtual void OnDataReceived(TransportOperationCompleteEventArgs e)
        {
            var handler = dataReceived;
            handler?.Invoke(this, e);
        }

        private void DataReceivedProcessingThread()
        {
            // The flag is set by the thread itself once it starts running.
            isProcessingThreadRunning = true;

            while (isProcessingThreadRunning)
            {
                SocketAsyncEventArgs e = null;
                // Blocks only when the queue is empty; a signal may also come from
                // StopProcessingThread, which is why the count is checked again under the lock.
                if (GetQueueSize() == 0)
                    packetEvent.WaitOne();

                lock (eventArgsQueue)
                {
                    // continue leaves the lock and re-tests the running flag, which is how a stop
                    // signal ends the loop.
                    if (eventArgsQueue.Count <= 0)
                        continue;

                    e = eventArgsQueue.Dequeue();
                }

                if (e == null)
                    continue;


                {
                    // Publishes the receive as the unthreaded path does, but DataReceived runs on
                    // this thread, so handlers see receives one at a time in queue order.
                    var usrArgs = e.UserToken as UdpTransportOperationCompleteEventArgs;

                    usrArgs.BytesTransferred = e.BytesTransferred;
                    usrArgs.Buffer = new OffsetBuffer<byte>(e.Buffer, 0, e.BytesTransferred);
                    if (e.RemoteEndPoint != null) usrArgs.RemoteEndpoint = e.RemoteEndPoint;
                    OnDataReceived(usrArgs);
                    e.Dispose();
                }
            }

            // Receives still queued when the loop ends are discarded without raising DataReceived.
            lock (eventArgsQueue) eventArgsQueue.Clear();
        }
    }
}
