/*
 * Drives the client side of an RTSP session over one TCP connection: it resolves and connects to
 * the server, builds and sends requests, and turns the incoming byte stream back into RTSP
 * messages and interleaved payload. Network callbacks only queue received buffers. A background
 * thread started by Start drains that queue through the interleave buffer, dispatches parsed
 * requests and responses, and raises the payload event. Sent requests are kept as transactions and
 * matched to replies by CSeq number. Replies to DESCRIBE, SETUP and PLAY update the shared session
 * information and track list that later requests are built from, and a 401 reply can trigger an
 * automatic resend with an Authorization header.
 */
namespace GarriTor.Rtsp
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using Network;
    using Sdp;

    /// <summary>
    /// Init creates a new TCP client on each call. The payload queue, its cancellation source, the
    /// interleave buffer and the transaction table are created once in the constructor and live as
    /// long as the instance.
    /// </summary>
    public class RtspManager
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly BlockingCollection<OffsetBuffer<byte>> blockingPayloadQueue;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CancellationTokenSource collectionCancellation;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly InterleaveBuffer interleave;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly List<RtspTrackInfo> trackList;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Dictionary<string, Transaction> transactions;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private WwwAuth authenticationHeader;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private TcpNetworkClient connectionManager;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint currentSequenceNumber;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool hasDisconnectIndication;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private volatile bool isRunning;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String password;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Thread payloadReceiverThread;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Url remoteUrl;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private String username;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly RtspSessionInformation sessionInfo;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String userAgentName;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 currentAuthenticationAttempts;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Int32 maximumAuthenticationAttempts;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Boolean automaticAuthentication;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Boolean credentialsAvailable;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private EndPoint remoteEndpoint;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private LogEventCallback logCallback;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<RtspInterleaveDataEventArgs> interleaveDataHandler;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<TransportOperationCompleteEventArgs> disconnectOccuredHandler;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<TransportOperationErrorEventArgs> errorOccuredHandler;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BeforeSendCallBack beforeSendCallback;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private BeforeReceiveCallback beforeReceiveCallback;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RtspRequestReceivedCallback requestReceivedCallback;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RtspResponseReceivedCallback responseReceivedCallback;

        /// <summary>
        /// The receiver thread is not started here. Start must be called before queued data is
        /// parsed and dispatched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspManager()
        {
            this.blockingPayloadQueue = new BlockingCollection<OffsetBuffer<byte>>();
            this.collectionCancellation = new CancellationTokenSource();
            this.interleave = new InterleaveBuffer(500000, 10000);
            this.trackList = new List<RtspTrackInfo>();
            this.transactions = new Dictionary<string, Transaction>();
            // The first request created gets CSeq 1, and the counter then moves on to 2.
            this.currentSequenceNumber = 1;
            this.UserAgentName = "RtspManager";
            this.responseReceivedCallback = null;
            this.username = String.Empty;
            this.password = String.Empty;
            // Credentials start empty, so no Authorization header is sent until SetCredentials
            // supplies a username or password and a 401 challenge has been seen.
            this.CredentialsAvailable = false;
            this.AutomaticAuthentication = true;
            this.CurrentAuthenticationAttempts = 0;
            // The attempt counter is shared by all requests of this manager and only rises in
            // ProcessMessage. With this default, at most four automatic retries are sent over the
            // manager's life.
            this.MaximumAuthenticationAttempts = 4;
            this.sessionInfo = new RtspSessionInformation();
        }

        public RtspSessionInformation SessionInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.sessionInfo; }
        }

        public ReadOnlyCollection<RtspTrackInfo> Tracks
        {
            // AsReadOnly wraps the live list instead of copying it, so a caller holding the result
            // sees tracks added by later DESCRIBE replies.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.trackList.AsReadOnly(); }
        }

        public String UserAgentName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.userAgentName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.userAgentName = value; }
        }

        public Int32 CurrentAuthenticationAttempts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.currentAuthenticationAttempts; }
            // Only ProcessMessage changes the count, through this private setter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this.currentAuthenticationAttempts = value; }
        }

        public Int32 MaximumAuthenticationAttempts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.maximumAuthenticationAttempts; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.maximumAuthenticationAttempts = value; }
        }

        public Boolean AutomaticAuthentication
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.automaticAuthentication; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.automaticAuthentication = value; }
        }

        public Boolean CredentialsAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.credentialsAvailable; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this.credentialsAvailable = value; }
        }

        public EndPoint RemoteEndpoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.remoteEndpoint; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this.remoteEndpoint = value; }
        }

        /// <summary>
        /// Each add and remove reads the current delegate, builds the combined or reduced delegate,
        /// and publishes it with CompareExchange. If another thread changed the field in between,
        /// the loop retries with the newer value, so concurrent subscriptions are not lost. Every
        /// event below follows the same pattern.
        /// </summary>
        public event LogEventCallback OnLog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                LogEventCallback expected;
                LogEventCallback current = this.logCallback;
                do
                {
                    expected = current;
                    LogEventCallback updated = (LogEventCallback)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.logCallback, updated, expected);
                } while ((object)current != (object)expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                LogEventCallback expected;
                LogEventCallback current = this.logCallback;
                do
                {
                    expected = current;
                    LogEventCallback updated = (LogEventCallback)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.logCallback, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        public event EventHandler<RtspInterleaveDataEventArgs> InterleaveData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler<RtspInterleaveDataEventArgs> expected;
                EventHandler<RtspInterleaveDataEventArgs> current = this.interleaveDataHandler;
                do
                {
                    expected = current;
                    EventHandler<RtspInterleaveDataEventArgs> updated = (EventHandler<RtspInterleaveDataEventArgs>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.interleaveDataHandler, updated, expected);
                } while ((object)current != (object)expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler<RtspInterleaveDataEventArgs> expected;
                EventHandler<RtspInterleaveDataEventArgs> current = this.interleaveDataHandler;
                do
                {
                    expected = current;
                    EventHandler<RtspInterleaveDataEventArgs> updated = (EventHandler<RtspInterleaveDataEventArgs>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.interleaveDataHandler, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        public event EventHandler<TransportOperationCompleteEventArgs> DisconnectOccured
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler<TransportOperationCompleteEventArgs> expected;
                EventHandler<TransportOperationCompleteEventArgs> current = this.disconnectOccuredHandler;
                do
                {
                    expected = current;
                    EventHandler<TransportOperationCompleteEventArgs> updated = (EventHandler<TransportOperationCompleteEventArgs>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.disconnectOccuredHandler, updated, expected);
                } while ((object)current != (object)expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler<TransportOperationCompleteEventArgs> expected;
                EventHandler<TransportOperationCompleteEventArgs> current = this.disconnectOccuredHandler;
                do
                {
                    expected = current;
                    EventHandler<TransportOperationCompleteEventArgs> updated = (EventHandler<TransportOperationCompleteEventArgs>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.disconnectOccuredHandler, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        public event EventHandler<TransportOperationErrorEventArgs> ErrorOccured
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler<TransportOperationErrorEventArgs> expected;
                EventHandler<TransportOperationErrorEventArgs> current = this.errorOccuredHandler;
                do
                {
                    expected = current;
                    EventHandler<TransportOperationErrorEventArgs> updated = (EventHandler<TransportOperationErrorEventArgs>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.errorOccuredHandler, updated, expected);
                } while ((object)current != (object)expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler<TransportOperationErrorEventArgs> expected;
                EventHandler<TransportOperationErrorEventArgs> current = this.errorOccuredHandler;
                do
                {
                    expected = current;
                    EventHandler<TransportOperationErrorEventArgs> updated = (EventHandler<TransportOperationErrorEventArgs>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.errorOccuredHandler, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        public event BeforeSendCallBack OnBeforeSend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                BeforeSendCallBack expected;
                BeforeSendCallBack current = this.beforeSendCallback;
                do
                {
                    expected = current;
                    BeforeSendCallBack updated = (BeforeSendCallBack)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.beforeSendCallback, updated, expected);
                } while ((object)current != (object)expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                BeforeSendCallBack expected;
                BeforeSendCallBack current = this.beforeSendCallback;
                do
                {
                    expected = current;
                    BeforeSendCallBack updated = (BeforeSendCallBack)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.beforeSendCallback, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        public event BeforeReceiveCallback OnBeforeReceive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                BeforeReceiveCallback expected;
                BeforeReceiveCallback current = this.beforeReceiveCallback;
                do
                {
                    expected = current;
                    BeforeReceiveCallback updated = (BeforeReceiveCallback)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.beforeReceiveCallback, updated, expected);
                } while ((object)current != (object)expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                BeforeReceiveCallback expected;
                BeforeReceiveCallback current = this.beforeReceiveCallback;
                do
                {
                    expected = current;
                    BeforeReceiveCallback updated = (BeforeReceiveCallback)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.beforeReceiveCallback, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            this.connectionManager?.Close();
            if (this.isRunning)
            {
                this.Stop();
            }

            // The null check matters when the finalizer runs on an object whose constructor did
            // not complete.
            if (this.transactions != null)
            {
                lock (this.transactions)
                {
                    this.transactions.Clear();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~RtspManager()
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean Init(EndPoint proxyEndpoint, String rtspUrl)
        {
            // Cleared so the receiver loop and Send do not treat the new connection as already
            // disconnected.
            this.hasDisconnectIndication = false;

            // 554 is the standard RTSP port, used when the URL names none.
            Int32 port = 554;

            this.remoteUrl = new Url(rtspUrl);

            if (this.remoteUrl.Port != -1 &&
                this.remoteUrl.Port != 0)
            {
                port = this.remoteUrl.Port;
            }

            this.SessionInfo.ProxyEndpoint = proxyEndpoint;
            this.SessionInfo.RequestUrl = this.remoteUrl;

            try
            {
                // Without a proxy, the URL's host is resolved and the first returned address is
                // used with the chosen port. With a proxy, the connection goes to the proxy
                // endpoint and the URL's port plays no part.
                if (proxyEndpoint == null)
                {
                    IPAddress[] hostAddresses = Dns.GetHostAddresses(this.remoteUrl.Address);

                    this.RemoteEndpoint = new IPEndPoint(hostAddresses[0], port);
                }
                else
                {
                    this.RemoteEndpoint = proxyEndpoint;
                }
            }
            catch (SocketException)
            {
                return false;
            }

            try
            {
                this.connectionManager = new TcpNetworkClient();
                // Handlers are attached before Connect, so events raised while connecting already
                // reach this manager.
                this.connectionManager.Connected += this.OnConnected;
                this.connectionManager.DataReceived += this.ConnectionManagerOnDataReceived;
                this.connectionManager.Disconnect += this.connectionManager_OnDisconnect;
                this.connectionManager.ErrorOccurred += this.ConnectionManagerOnErrorOccurred;

                if (!this.connectionManager.Connect(this.RemoteEndpoint, true))
                {
                    Trace.WriteLine("can't connect!");

                    return false;
                }

                // Starts reading from the socket. From here on, received data arrives in
                // ConnectionManagerOnDataReceived.
                this.connectionManager.StartReceiveChain();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConnectionManagerOnErrorOccurred(Object sender, TransportOperationErrorEventArgs completion)
        {
            // Blocks the thread that raised the transport event for 400 ms before marking the
            // connection as lost and raising ErrorOccured.
            Thread.Sleep(400);
            this.hasDisconnectIndication = true;

            this.OnErrorOccured(completion);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void connectionManager_OnDisconnect(Object sender, TransportOperationCompleteEventArgs completion)
        {
            // Same 400 ms delay as the error handler, then the disconnect flag is set and
            // DisconnectOccured is raised.
            Thread.Sleep(400);
            this.hasDisconnectIndication = true;

            this.OnDisconnectOccured(completion);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConnectionManagerOnDataReceived(Object sender, TransportOperationCompleteEventArgs completion)
        {
            try
            {
                // Parsing is left to the receiver thread; this handler only enqueues. After the
                // queue has been completed, Add throws InvalidOperationException and the buffer is
                // discarded.
                this.blockingPayloadQueue.Add(completion.Buffer);
            }
            catch (InvalidOperationException)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnConnected(Object sender, TransportOperationCompleteEventArgs completion)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetCredentials(String username, String password)
        {
            this.CredentialsAvailable = true;

            this.username = username;
            this.password = password;

            if (String.IsNullOrEmpty(username) && String.IsNullOrEmpty(password))
            {
                this.CredentialsAvailable = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NetworkCredential GetCredentials()
        {
            if (this.CredentialsAvailable)
            {
                return new NetworkCredential(this.username, this.password);
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspOptions CreateOptions()
        {
            RtspOptions message = new RtspOptions(this.remoteUrl);

            this.AddDefaultSessionHeaders(message);

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspGetParameter CreateGetParameter()
        {
            RtspGetParameter message = new RtspGetParameter(this.remoteUrl);

            this.AddDefaultSessionHeaders(message);

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspSetParameter CreateSetParameter()
        {
            RtspSetParameter message = new RtspSetParameter(this.remoteUrl);

            this.AddDefaultSessionHeaders(message);

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspDescribe CreateDescribe()
        {
            // DESCRIBE is the only request built here with an Accept header.
            RtspDescribe message = new RtspDescribe(this.remoteUrl);

            this.AddDefaultSessionHeaders(message);

            Accept acceptHeader = new Accept();

            message.Headers.Add(acceptHeader);

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspAnnounce CreateAnnounce(Sdp.SdpMessage sdp)
        {
            RtspAnnounce message = new RtspAnnounce(this.remoteUrl);

            this.AddDefaultSessionHeaders(message);

            // A null SDP gives an ANNOUNCE with no body, since HasMessageContent follows whether
            // sdp is set.
            message.Sdp = sdp;
            message.HasMessageContent = sdp != null;

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspRecord CreateRecord()
        {
            RtspRecord message = new RtspRecord(this.remoteUrl);

            this.AddDefaultSessionHeaders(message);

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspSetup CreateSetup(RtspTrackInfo trackInfo, UInt32 mediaport)
        {
            // SETUP targets a clone of the track's own URL rather than the session URL.
            RtspSetup message = new RtspSetup(trackInfo.TrackUrl.Clone());

            this.AddDefaultSessionHeaders(message);

            Transport transport = new Transport();
            // The client port pair is mediaport and the port after it; for example, 5000 gives
            // "5000-5001".
            String clientPort = String.Format("{0}-{1}", mediaport, mediaport + 1);

            transport.ClientPort = clientPort;

            message.Headers.Add(transport);

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspSetup CreateMulticastSetup(RtspTrackInfo trackInfo, UInt32 mediaport)
        {
            RtspSetup message = new RtspSetup(trackInfo.TrackUrl.Clone());

            this.AddDefaultSessionHeaders(message);

            Transport transport = new Transport();
            String clientPort = String.Format("{0}-{1}", mediaport, mediaport + 1);

            transport.ClientPort = clientPort;
            // Same as CreateSetup, except the transport scheme is set to multicast.
            transport.Scheme = "multicast";

            message.Headers.Add(transport);

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspSetup CreateInterleaveSetup(RtspTrackInfo trackInfo, UInt32 suggestedChannel)
        {
            // Offers an RTCP channel next to the data channel by default.
            return this.CreateInterleaveSetup(trackInfo, suggestedChannel, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspSetup CreateInterleaveSetup(RtspTrackInfo trackInfo, UInt32 suggestedChannel,
                                                       Boolean offerRtcpInterleaveChannel)
        {
            RtspSetup message = new RtspSetup(trackInfo.TrackUrl.Clone());

            this.AddDefaultSessionHeaders(message);

            // With the RTCP offer, channel 4 gives "4-5", with RTP on 4 and RTCP on 5. Without it,
            // only "4" is requested.
            Transport transport = new Transport
                                      {
                                          TransportProtocol = Transport.RtpAvp,
                                          Interleaved = offerRtcpInterleaveChannel
                                                            ?
                                                                String.Format("{0}-{1}", suggestedChannel,
                                                                              suggestedChannel + 1)
                                                            :
                                                                String.Format("{0}", suggestedChannel)
                                      };

            message.Headers.Add(transport);

            this.AddAuthorizationHeader(message, message);

            // The track's channel id is set when the request is built, not when the server
            // confirms it. Only the low byte of the suggested channel is kept, so 260 becomes 4.
            trackInfo.ChannelId = (Byte)suggestedChannel;

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspPlay CreatePlay(RangeParameters rangeParameters)
        {
            // Uses the aggregate URL set by a DESCRIBE reply that had content. A Range header is
            // added only when range parameters are given.
            RtspPlay message = new RtspPlay(this.SessionInfo.AggregateUrl);

            this.AddDefaultSessionHeaders(message);

            if (rangeParameters != null)
            {
                message.Headers.Add(Range.Create(rangeParameters));
            }

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspPlay CreatePlay(RtspTrackInfo trackInfo, RangeParameters rangeParameters)
        {
            // This overload always adds a Range header, built from rangeParameters exactly as
            // passed.
            RtspPlay message = new RtspPlay(trackInfo.TrackUrl.Clone());

            this.AddDefaultSessionHeaders(message);

            Range rangeHeader = Range.Create(rangeParameters);

            message.Headers.Add(rangeHeader);

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspPause CreatePause(RtspTrackInfo trackInfo)
        {
            RtspPause message = new RtspPause(trackInfo.TrackUrl.Clone());

            this.AddDefaultSessionHeaders(message);

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspPause CreatePause()
        {
            // Pauses the whole session through the aggregate URL; the overload above pauses a
            // single track.
            RtspPause message = new RtspPause(this.SessionInfo.AggregateUrl);

            this.AddDefaultSessionHeaders(message);

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspTeardown CreateTeardown()
        {
            // Addresses the whole session through the aggregate URL. Transactions and the track
            // list are left as they are.
            RtspTeardown message = new RtspTeardown(this.SessionInfo.AggregateUrl);

            this.AddDefaultSessionHeaders(message);

            this.AddAuthorizationHeader(message, message);

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspResponse CreateResponse(RtspRequest request, Int32 responseCode, Sdp.SdpMessage sdp)
        {
            // The request is printed and parsed back into a separate object, and the headers
            // copied into the reply come from that object. A request whose text does not parse
            // yields null.
            RtspRequest originalRequest = new RtspRequest();

            if (!originalRequest.Parse(request.ToString()))
            {
                return null;
            }

            // The status line comes from the code alone; for example, DispatchMessage asks for 200
            // for its prepared reply.
            RtspResponse message = new RtspResponse
                                       {
                                           ResponseLine = ResponseHeader.Create(responseCode)
                                       };
            BaseHeader sessionHeader = originalRequest.FindHeader(HeaderType.Session);
            BaseHeader cseqHeader = originalRequest.FindHeader(HeaderType.Cseq);

            // No reply is built without a CSeq to echo. DispatchMessage then sends nothing unless
            // its handler supplies a reply.
            if (cseqHeader == null)
            {
                return null;
            }

            // The Session header is echoed only when the request had one.
            if (sessionHeader != null)
            {
                message.Headers.Add(sessionHeader);
            }
            message.Headers.Add(cseqHeader);

            // A body is attached only when an SDP message is given.
            if (sdp != null)
            {
                message.Sdp = sdp;
                message.HasMessageContent = true;
            }

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SendOptions()
        {
            // The transaction returned by Send is dropped here, so the reply reaches callers only
            // through OnResponseReceived.
            RtspOptions request = this.CreateOptions();

            this.Send(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SendDescribe()
        {
            RtspDescribe request = this.CreateDescribe();

            this.Send(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean Start()
        {
            // The flag is set before the thread starts, so the loop's first check sees it. The
            // thread is a background thread and does not keep the process alive. Each call creates
            // another thread reading the same queue, and the method always returns true.
            this.isRunning = true;

            this.payloadReceiverThread = new Thread(this.PayloadReceiverThreadProc)
            {
                Name = "Rtsp Payload Receiver Thread",
                IsBackground = true
            };

            this.payloadReceiverThread.Start();

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Stop()
        {
            this.isRunning = false;

            // Cancelling makes a blocked Take throw OperationCanceledException. The receiver loop
            // then completes the queue, sees isRunning false, and exits. Passing false lets every
            // registered cancellation callback run even if one throws.
            this.collectionCancellation.Cancel(false);

            // Join waits with no timeout. When Stop runs on the receiver thread itself, for
            // example from a callback, the join is skipped and the loop ends after the callback.
            if (this.payloadReceiverThread != Thread.CurrentThread)
            {
                this.payloadReceiverThread?.Join();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Transaction Send(BaseMessage message, RtspTrackInfo associatedTrack)
        {
            this.LogMessage(String.Format("{0}", message));

            Transaction transaction = this.FindTransaction(message);

            if (transaction == null)
            {
                transaction = new Transaction();

                lock (this.transactions)
                {
                    this.transactions.Add(transaction.TransactionId.ToString(), transaction);
                }
            }

            transaction.Set(message);
            transaction.AssociatedTrack = associatedTrack;

            // The request is sent as the UTF-8 encoding of its text form.
            String messageText = message.ToString();
            Byte[] msg = Encoding.UTF8.GetBytes(messageText);
            Boolean sendMessage = true;

            // The before-send callback receives the encoded bytes and can stop the send by
            // clearing sendMessage. The transaction stays registered either way.
            this.beforeSendCallback?.Invoke(this, this.connectionManager, msg, message, associatedTrack, ref sendMessage);

            if (sendMessage)
            {
                this.connectionManager.Send(msg);
            }

            // After a disconnect indication the transaction is aborted even though the send was
            // attempted, so the caller gets an aborted transaction back.
            if (this.hasDisconnectIndication)
            {
                transaction.Abort();
            }

            return transaction;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Transaction Send(BaseMessage message)
        {
            return this.Send(message, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Boolean Send(Byte[] msg, Byte interleaveChannel)
        {
            Byte[] buffer = new Byte[msg.Length + 4];

            buffer[0] = 36; // '$' mark
            buffer[1] = interleaveChannel;
            buffer[2] = (Byte)((msg.Length >> 8) & 255);
            buffer[3] = (Byte)(msg.Length & 255);

            Array.Copy(msg, 0, buffer, 4, msg.Length);

            this.connectionManager.Send(buffer);

            return true;
        }

        public event RtspRequestReceivedCallback OnRequestReceived
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                RtspRequestReceivedCallback expected;
                RtspRequestReceivedCallback current = this.requestReceivedCallback;
                do
                {
                    expected = current;
                    RtspRequestReceivedCallback updated = (RtspRequestReceivedCallback)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.requestReceivedCallback, updated, expected);
                } while ((object)current != (object)expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                RtspRequestReceivedCallback expected;
                RtspRequestReceivedCallback current = this.requestReceivedCallback;
                do
                {
                    expected = current;
                    RtspRequestReceivedCallback updated = (RtspRequestReceivedCallback)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.requestReceivedCallback, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        public event RtspResponseReceivedCallback OnResponseReceived
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                RtspResponseReceivedCallback expected;
                RtspResponseReceivedCallback current = this.responseReceivedCallback;
                do
                {
                    expected = current;
                    RtspResponseReceivedCallback updated = (RtspResponseReceivedCallback)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref this.responseReceivedCallback, updated, expected);
                } while ((object)current != (object)expected);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                RtspResponseReceivedCallback expected;
                RtspResponseReceivedCallback current = this.responseReceivedCallback;
                do
                {
                    expected = current;
                    RtspResponseReceivedCallback updated = (RtspResponseReceivedCallback)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref this.responseReceivedCallback, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspRequest FindRequest(RtspResponse response)
        {
            Transaction transaction = this.FindTransaction(response);

            return transaction?.Request;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RtspResponse FindResponse(RtspRequest request)
        {
            Transaction transaction = this.FindTransaction(request);

            return transaction?.Response;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Transaction FindTransaction(BaseMessage message)
        {
            if (message.GetCSeq() == null)
            {
                return null;
            }

            lock (this.transactions)
            {
                foreach (Transaction transaction in this.transactions.Values)
                {
                    if (message.GetCSeq().SequenceNumber == transaction.SequenceNumber)
                    {
                        return transaction;
                    }
                }
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Remove(Transaction transaction)
        {
            if (transaction == null)
            {
                return;
            }

            lock (this.transactions)
            {
                if (this.transactions.ContainsKey(transaction.TransactionId.ToString()))
                {
                    this.transactions.Remove(transaction.TransactionId.ToString());
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Remove(BulkTransactions bulkTransaction)
        {
            if (bulkTransaction == null)
            {
                return;
            }

            foreach (Transaction transaction in bulkTransaction.Transactions)
            {
                this.Remove(transaction);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PayloadReceiverThreadProc()
        {
            while (this.isRunning)
            {
                try
                {
                    // The disconnect flag is checked only before blocking. If it is set while Take
                    // is waiting, the loop leaves after the next buffer arrives or when Stop
                    // cancels.
                    if (this.hasDisconnectIndication)
                    {
                        break;
                    }

                    // Blocks until a buffer is queued or the token is cancelled.
                    OffsetBuffer<Byte> buffer = this.blockingPayloadQueue.Take(this.collectionCancellation.Token);
                    Boolean callNextHandler = true;

                    if (this.beforeReceiveCallback != null)
                    {
                        // A handler that sets callNextHandler to false takes over the buffer: it
                        // is neither added to the interleave buffer nor parsed.
                        this.beforeReceiveCallback?.Invoke(this, this.connectionManager, buffer, ref callNextHandler);

                        if (!callNextHandler)
                        {
                            continue;
                        }
                    }

                    this.interleave.AddBuffer(buffer.Array, buffer.Offset, buffer.Count);

                    // ParseData is called until it reports no further progress, so several
                    // messages arriving in one buffer are all split out before slices are read.
                    while (this.interleave.ParseData())
                    {
                    }

                    // A new list for each buffer, so each event carries only the payload slices
                    // from this pass.
                    List<InterleaveSlice> dataSlices = new List<InterleaveSlice>();
                    InterleaveSlice sliceBuffer;

                    while ((sliceBuffer = this.interleave.GetSlice()) != null)
                    {
                        if (sliceBuffer.SliceType == InterleaveContentType.Payload)
                        {
                            dataSlices.Add(sliceBuffer);
                        }
                        else
                        {
                            // Non-payload slices are decoded as UTF-8 text. Empty ones are
                            // skipped, and text that fails to parse is dropped without notice.
                            String messageString = Encoding.UTF8.GetString(sliceBuffer.Buffer, 0, sliceBuffer.Buffer.Length);
                            if (String.IsNullOrEmpty(messageString))
                            {
                                continue;
                            }
                            RtspMessage message = new RtspMessage();
                            if (message.Parse(messageString))
                            {
                                this.DispatchMessage(message);
                            }
                        }
                    }

                    // Fire event only if there's something to report
                    if (dataSlices.Count > 0)
                    {
                        this.OnInterleaveData(new RtspInterleaveDataEventArgs(dataSlices));
                    }
                }
                catch (OperationCanceledException)
                {
                    // Completes the queue so the data handler stops adding. After Stop, the loop
                    // condition then sees isRunning false and the thread ends.
                    this.blockingPayloadQueue.CompleteAdding();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DispatchMessage(RtspMessage message)
        {
            Int32 authenticationAttempts = this.CurrentAuthenticationAttempts;
            this.ProcessMessage(message);

            // Handlers are read into locals once, so an unsubscribe during dispatch cannot turn
            // them null between the check and the call.
            RtspRequestReceivedCallback requestReceivedHandler = this.requestReceivedCallback;
            RtspResponseReceivedCallback responseReceivedHandler;

            // Incoming requests are answered only when a request handler is subscribed; with none,
            // nothing is sent back and the request is not logged.
            if (message.MessageType == MessageType.Request &&
                requestReceivedHandler != null &&
                message.Request != null)
            {
                this.LogMessage(String.Format("{0}", message.Request));

                // A 200 reply is prepared ahead of time, and the handler may replace it through
                // the ref parameter. The result is sent unless it is null.
                RtspResponse response = this.CreateResponse(message.Request, 200, null);

                requestReceivedHandler?.Invoke(this, message.Request, ref response);

                if (response != null)
                {
                    this.Send(response);
                }
            }

            // Example with the default maximum of 4: at count 0 a 401 triggers a retry and the
            // count becomes 1, so that 401 is hidden. Once the count reaches 4, no retry is sent,
            // the count stays 4, and the 401 is passed on.
            responseReceivedHandler = this.responseReceivedCallback;

            if (message.MessageType == MessageType.Response &&
                responseReceivedHandler != null &&
                message.Response != null)
            {
                // A 401 is held back from the host only when automatic authentication answered it
                // with a retry. One that was not retried, for example once the retry budget is
                // exhausted, is the final reply and is surfaced.
                if (message.Response.ResponseLine.ResponseCode != 401 || !this.AutomaticAuthentication ||
                    this.CurrentAuthenticationAttempts == authenticationAttempts)
                {
                    this.LogMessage(String.Format("{0}", message.Response));

                    responseReceivedHandler(this, message.Response);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessMessage(RtspMessage message)
        {
            if (message.MessageType == MessageType.Response)
            {
                Transaction transaction = this.FindTransaction(message.Response);
                RtspRequest originalRequest = null;

                if (transaction != null)
                {
                    originalRequest = transaction.Request;
                }

                if (originalRequest != null)
                {
                    // The challenge is stored whenever retries remain, even with automatic
                    // authentication off, so requests created afterwards carry Authorization.
                    if (message.Response.ResponseLine.ResponseCode == 401 &&
                        this.CurrentAuthenticationAttempts < this.MaximumAuthenticationAttempts)
                    {
                        this.authenticationHeader = (WwwAuth)message.Response.FindHeader(HeaderType.WwwAuth);

                        if (this.AutomaticAuthentication)
                        {
                            // The original request is copied through RtspMessage.DeepCopy. The
                            // copy's old CSeq and Authorization are replaced by a fresh CSeq and
                            // an Authorization header built from the new challenge.
                            RtspRequest newMessage = new RtspMessage()
                            {
                                Request = originalRequest,
                                MessageType = MessageType.Request
                            }.DeepCopy()?.Request;

                            if (newMessage != null)
                            {
                                newMessage.DeleteHeader(HeaderType.Cseq);
                                newMessage.DeleteHeader(HeaderType.Authorization);
                                newMessage.Headers.Add(this.GenerateNextSequenceNumber());

                                this.AddAuthorizationHeader(newMessage, newMessage);

                                // The transaction takes the new request and its new sequence
                                // number before sending. Send therefore reuses this transaction,
                                // and the reply to the retry is matched to it.
                                transaction.Set(newMessage);
                                transaction.SequenceNumber = newMessage.GetCSeq().SequenceNumber;

                                this.Send(newMessage);

                                ++this.CurrentAuthenticationAttempts;

                                // Returning here skips reply parsing and does not record the 401
                                // as the transaction's response.
                                return;
                            }
                        }
                    }

                    // A 401 with no retry left, or with automatic authentication off, reaches this
                    // switch like any other reply. The parsers look for a body or headers rather
                    // than checking the status code.
                    switch (originalRequest.MethodInfo.MethodType)
                    {
                    case MethodType.Describe:
                        this.ParseDescribeReply(message.Response);
                        break;

                    case MethodType.Setup:
                        this.ParseSetupReply(message.Response);
                        break;

                    case MethodType.Play:
                        this.ParsePlayReply(message.Response);
                        break;
                    }

                    // Pairs the reply with its request in the transaction, so FindResponse can
                    // return it.
                    transaction.Set(message.Response);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private CSeq GenerateNextSequenceNumber()
        {
            CSeq cseqHeader = new CSeq
            {
                SequenceNumber = (Int32)this.currentSequenceNumber
            };

            ++this.currentSequenceNumber;

            return cseqHeader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddUserAgent(BaseMessage message)
        {
            UserAgent userAgentHeader = new UserAgent
                                            {
                                                Name = this.UserAgentName
                                            };

            message.Headers.Add(userAgentHeader);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddDefaultSessionHeaders(BaseMessage message)
        {
            message.Headers.Add(this.GenerateNextSequenceNumber());

            this.AddUserAgent(message);

            if (this.SessionInfo.SessionId?.Length > 0)
            {
                Session sessionHeader = new Session
                {
                    SessionId = this.SessionInfo.SessionId
                };

                message.Headers.Add(sessionHeader);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddAuthorizationHeader(BaseMessage message, RtspRequest originalRequest)
        {
            if (!this.CredentialsAvailable)
            {
                return;
            }

            if (this.authenticationHeader == null)
            {
                return;
            }

            Authorization authorizationHeader = new Authorization(this.authenticationHeader,
                                                                  originalRequest.RequestLine.RequestUrl.ToString(),
                                                                  originalRequest.RequestLine.MethodName, this.username,
                                                                  this.password);

            message.Headers.Add(authorizationHeader);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseDescribeReply(RtspResponse response)
        {
            if (!response.HasMessageContent)
            {
                return;
            }

            // Reset from the request URL on every DESCRIBE reply with a body, so no aggregate URL
            // from an earlier reply survives.
            this.SessionInfo.AggregateUrl = this.SessionInfo.RequestUrl.Clone();

            if (response.FindHeader(HeaderType.ContentLocation) != null)
            {
                if (response.FindHeader(HeaderType.ContentLocation) is ContentLocation contentLocationHeader)
                {
                    this.SessionInfo.AggregateUrl = contentLocationHeader.Url.Clone();
                }
            }
            
            if (response.FindHeader(HeaderType.ContentBase) != null)
            {
                ContentBase baseHeader = response.FindHeader(HeaderType.ContentBase) as ContentBase;

                this.SessionInfo.AggregateUrl = baseHeader.Url.Clone();
            }

            GarriTor.Sdp.SdpMessage sdpMessage = response.Sdp as GarriTor.Sdp.SdpMessage;
            SdpAttribute attributeBuffer = sdpMessage?.FindAttribute("control");

            if ((attributeBuffer != null) &&
                (attributeBuffer.KeyValue.Value != "*") &&
                (attributeBuffer.KeyValue.Value != String.Empty) &&
                (attributeBuffer.KeyValue.Value.IndexOf("://", StringComparison.Ordinal) != -1))
            {
                Url newAggregateUrl = new Url(attributeBuffer.KeyValue.Value);

                this.SessionInfo.AggregateUrl = newAggregateUrl;
            }

            GarriTor.Sdp.SdpBaseField sdpOrigin = sdpMessage?.FindFirstField(SdpFieldType.Origin);

            // Since a DESCRIBE might be sent to a uni- or multicast address, the originator address in the o= field
            // also needs to be checked.
            IPAddress sdpSessionOwnerAddress = null;

            if (sdpOrigin != null)
            {
                SdpOrigin originHeader = sdpOrigin as SdpOrigin;

                // An origin address that is a literal IP is used directly. A host name is
                // resolved, and the last address whose family matches the o= address type is kept.
                if (IPAddress.TryParse(originHeader.Address, out IPAddress ipAddress))
                {
                    sdpSessionOwnerAddress = ipAddress;
                }
                else
                {
                    try
                    {
                        foreach (IPAddress address in Dns.GetHostEntry(originHeader.Address).AddressList)
                        {
                            if (originHeader.AddressType == address.AddressFamily)
                            {
                                sdpSessionOwnerAddress = address;
                            }
                        }
                    }
                    catch (SocketException)
                    {
                        // A failed name lookup falls back to the connected endpoint's address.
                        // When RemoteEndpoint is not an IPEndPoint, for example a proxy endpoint
                        // of another type given to Init, no address is set.
                        sdpSessionOwnerAddress = (this.RemoteEndpoint as IPEndPoint)?.Address;
                    }
                }
            }

            // Without fields no tracks are added, though the aggregate URL above has already been
            // set.
            if (sdpMessage?.Fields == null) return;

            foreach (GarriTor.Sdp.SdpBaseField sdpField in sdpMessage.Fields)
            {
                if (sdpField.FieldType == SdpFieldType.Media)
                {
                    GarriTor.Sdp.SdpMedia media = sdpField as GarriTor.Sdp.SdpMedia;
                    SdpAttribute mediaControlAttribute = media?.FindAttribute("control");

                    // Media sections without a control attribute get no track.
                    if (mediaControlAttribute != null)
                    {
                        RtspTrackInfo trackInfo = new RtspTrackInfo
                                                      {
                                                          SdpSessionOwnerAddress = sdpSessionOwnerAddress
                                                      };
                        Url newTrackUrl = new Url(mediaControlAttribute.KeyValue.Value);

                        // A control value with no host is relative to the aggregate URL: on a
                        // clone of it, "trackID=1" becomes a post-path element and "/track1" is
                        // added as a path element. A value with a host is used as the track URL
                        // directly.
                        if (String.IsNullOrEmpty(newTrackUrl.Address))
                        {
                            trackInfo.TrackUrl = this.SessionInfo.AggregateUrl.Clone();

                            if (!newTrackUrl.Path.StartsWith("/"))
                            {
                                trackInfo.TrackUrl.PostPathElement = newTrackUrl.Path;
                            }
                            else
                            {
                                trackInfo.TrackUrl.AddPathElement(newTrackUrl.Path);
                            }
                        }
                        else
                        {
                            trackInfo.TrackUrl = newTrackUrl;
                        }

                        trackInfo.MediaAttribute = media;
                        // Tracks are appended, so a second DESCRIBE reply adds its tracks after
                        // those of the first.
                        this.trackList.Add(trackInfo);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseSetupReply(RtspResponse response)
        {
            Session sessionHeader = (Session)response.FindHeader(HeaderType.Session);

            if (sessionHeader == null)
            {
                return;
            }

            this.SessionInfo.SessionId = sessionHeader.SessionId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParsePlayReply(RtspResponse response)
        {
            // The same RTP-Info header object is assigned to every track; no per-track matching is
            // done here.
            if (response.FindHeader(HeaderType.RtpInfo) != null)
            {
                RtpInfo infoHeader = response.FindHeader(HeaderType.RtpInfo) as RtpInfo;

                foreach (RtspTrackInfo track in this.trackList)
                {
                    if (track != null)
                    {
                        track.InfoHeader = infoHeader;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogMessage(String message)
        {
            this.logCallback?.Invoke(this, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnInterleaveData(RtspInterleaveDataEventArgs e)
        {
            this.interleaveDataHandler?.Invoke(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnDisconnectOccured(TransportOperationCompleteEventArgs e)
        {
            // Raised on the transport's thread after the 400 ms delay in the disconnect handler.
            this.disconnectOccuredHandler?.Invoke(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnErrorOccured(TransportOperationErrorEventArgs e)
        {
            // Raised on the transport's thread after the 400 ms delay in the error handler, with
            // the disconnect flag already set.
            this.errorOccuredHandler?.Invoke(this, e);
        }
    }
}
