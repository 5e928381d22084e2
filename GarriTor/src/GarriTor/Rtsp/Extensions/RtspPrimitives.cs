/*
 * Turns an RTSP manager into blocking client primitives: open a connection, describe the resource,
 * set up tracks over TCP interleave, UDP or multicast, play or pause, and tear down. The
 * constructor subscribes to the manager's events, and private handlers raise them again as this
 * object's events with this object as the sender. Each primitive builds a request through the
 * manager, sends it, and blocks on the returned transaction up to one of the timeout fields. It
 * then copies results into the substream's track info or a report and removes the transaction from
 * the manager. Open passes the configuration's credentials, endpoint and resource URI to the
 * manager and starts it, and every other primitive sends through that same manager.
 */
using GarriTor.Helpers;
using GarriTor.Sdp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Threading;

namespace GarriTor.Rtsp.Extensions
{
    /// <summary>
    /// Holds one manager for its whole life and keeps subscribers in private delegate fields, which
    /// the upstream handlers invoke.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class RtspPrimitives
    {
        /// <summary>
        /// Manual-reset event, created unset. A transport modifier error sets it and it stays set,
        /// since nothing in this class resets it. Only the discovery wait receives it, so it can
        /// end that wait early.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ManualResetEvent abortHandle;

        #region DONT TOUCH THESE

        /// <summary>
        /// Created once in the constructor and never replaced; every request in this class is
        /// built, sent and removed through it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly RtspManager manager;

        #endregion

        /// <summary>
        /// Public field that callers may replace. Open reads credentials, endpoint, resource URI
        /// and transport modifiers from it, and the TCP setup advances its NextInterleaveChannel.
        /// </summary>
        public RtspConfiguration Configuration;
        /// <summary>
        /// Wait used for PLAY and PAUSE in the non-aggregate path and for every aggregate method;
        /// 10 seconds by default.
        /// </summary>
        public TimeSpan DefaultTransactionWaitTimeout;

        /// <summary>
        /// Wait for the DESCRIBE reply during discovery; 30 seconds by default.
        /// </summary>
        public TimeSpan DiscoverWaitReplyTimeout;
        /// <summary>
        /// Wait applied to each SETUP separately, so the total adds up: three substreams can block
        /// up to 30 seconds at the 10-second default.
        /// </summary>
        public TimeSpan SetupWaitReplyTimeout;
        /// <summary>
        /// Short wait (1 second by default), because TearDownSession raises the disconnect whether
        /// or not a reply arrives.
        /// </summary>
        public TimeSpan TearDownWaitReplyTimeout;
        /// <summary>
        /// Backing delegate for OnLog. It receives this class's own messages and those forwarded
        /// from the manager.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OnLog logHandler;

        /// <summary>
        /// Backing delegate for InterleaveDataReceived, invoked through the virtual
        /// OnInterleaveDataReceived.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<RtspInterleaveDataEventArgs> interleaveDataReceivedHandler;

        /// <summary>
        /// Backing delegate for OnResponseReceived; invoked with this object as the sender instead
        /// of the manager.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RtspResponseReceivedCallback responseReceivedHandler;

        /// <summary>
        /// Backing delegate for OnRequestReceived; the response argument is passed by reference
        /// through it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RtspRequestReceivedCallback requestReceivedHandler;

        /// <summary>
        /// Backing delegate for DisconnectOccured; fed by manager disconnects, manager errors and
        /// teardown.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<Network.TransportOperationCompleteEventArgs> disconnectOccuredHandler;

        /// <summary>
        /// Sets the default timeouts, creates the manager and subscribes to its six events; no
        /// connection is made here.
        /// </summary>
        public RtspPrimitives()
        {
            this.abortHandle = new ManualResetEvent(false);

            this.Configuration = new RtspConfiguration();

            this.DefaultTransactionWaitTimeout = TimeSpan.FromSeconds(10);

            this.DiscoverWaitReplyTimeout = TimeSpan.FromSeconds(30);
            this.SetupWaitReplyTimeout = TimeSpan.FromSeconds(10);
            this.TearDownWaitReplyTimeout = TimeSpan.FromSeconds(1);

            this.manager = new RtspManager();
            // These subscriptions are never removed, so the handlers stay attached for as long as
            // the manager lives.
            this.manager.OnResponseReceived += UpStreamResponseReceived;
            this.manager.OnRequestReceived += UpStreamRequestReceived;
            this.manager.DisconnectOccured += UpStreamDisconnect;
            // Manager errors reach subscribers as a disconnect with null event args, so
            // DisconnectOccured handlers must accept null.
            this.manager.ErrorOccured += UpStreamError;
            this.manager.InterleaveData += UpStreamInterleaveDataReceived;
            this.manager.OnLog += this.OnManagerLog;
        }

        /// <summary>
        /// Custom accessors keep subscribers in logHandler, which LogMessage invokes.
        /// </summary>
        public event OnLog OnLog
        {
            add => this.logHandler += value;
            remove => this.logHandler -= value;
        }

        public event EventHandler<RtspInterleaveDataEventArgs> InterleaveDataReceived
        {
            add => this.interleaveDataReceivedHandler += value;
            remove => this.interleaveDataReceivedHandler -= value;
        }

        public event RtspResponseReceivedCallback OnResponseReceived
        {
            add => this.responseReceivedHandler += value;
            remove => this.responseReceivedHandler -= value;
        }

        /// <summary>
        /// Subscribers get the proposed response by reference and can replace the object the
        /// manager passed in.
        /// </summary>
        public event RtspRequestReceivedCallback OnRequestReceived
        {
            add => this.requestReceivedHandler += value;
            remove => this.requestReceivedHandler -= value;
        }

        /// <summary>
        /// Raised for manager disconnects, for manager errors with null args, and after every
        /// TearDownSession call.
        /// </summary>
        public event EventHandler<Network.TransportOperationCompleteEventArgs> DisconnectOccured
        {
            add => this.disconnectOccuredHandler += value;
            remove => this.disconnectOccuredHandler -= value;
        }

        /// <summary>
        /// Credentials and automatic authentication are set before Init. The result is Init's
        /// result; when it is false, no transport modifier is attached and the manager is not
        /// started.
        /// </summary>
        public bool Open()
        {
            this.manager.SetCredentials(this.Configuration.UserName, this.Configuration.Password);
            this.manager.AutomaticAuthentication = true;

            var ret = this.manager.Init(this.Configuration.RemoteEndpoint, this.Configuration.RtspResourceUri.ToString());

            if (ret)
            {
                // Each modifier gets the error handler before it is attached, so its errors can
                // abort a pending discovery. Calling Open again subscribes the handler to each
                // modifier a second time.
                foreach (var transportModifier in Configuration.TransportModifiers)
                {
                    transportModifier.TransportModifierError += TransportModifierError;
                    transportModifier.AttachManager(manager);
                }
                this.manager.Start();
            }

            return ret;
        }

        /// <summary>
        /// Only sets the abort handle; the error details are dropped and nothing is logged.
        /// </summary>
        private void TransportModifierError(object sender, TransportModifierErrorEventArgs transportModifierErrorEventArgs)
        {
            abortHandle.Set();
        }

        /// <summary>
        /// Closes through the manager only; this class raises no disconnect event here.
        /// </summary>
        public void Close()
        {
            this.manager.Close();
        }

        /// <summary>
        /// Blocks the calling thread for up to DiscoverWaitReplyTimeout while DESCRIBE is pending.
        /// </summary>
        public DiscoveryReport Discover()
        {
            return this.StartDiscover();
        }

        /// <summary>
        /// The error args are not forwarded; subscribers receive null.
        /// </summary>
        private void UpStreamError(object sender, Network.TransportOperationErrorEventArgs e)
        {
            this.OnDisconnect(null);
        }

        private void UpStreamDisconnect(object sender, Network.TransportOperationCompleteEventArgs e)
        {
            this.OnDisconnect(e);
        }

        private void UpStreamResponseReceived(object sender, RtspResponse response)
        {
            this.responseReceivedHandler?.Invoke(this, response);
        }

        /// <summary>
        /// The ref parameter is passed straight through, so a replacement made by a subscriber is
        /// visible to the manager once this returns.
        /// </summary>
        private void UpStreamRequestReceived(object sender, RtspRequest request, ref RtspResponse proposedResponse)
        {
            this.requestReceivedHandler?.Invoke(this, request, ref proposedResponse);
        }

        private void OnManagerLog(object sender, string logMessage)
        {
            LogMessage(logMessage);
        }

        private void UpStreamInterleaveDataReceived(object sender, RtspInterleaveDataEventArgs e)
        {
            this.OnInterleaveDataReceived(e);
        }

        private void LogMessage(string msg)
        {
            this.logHandler?.Invoke(this, msg);
        }

        /// <summary>
        /// Checks outcomes in this order: timeout, abort, non-OK status, exhausted authentication,
        /// then missing tracks. Every early exit sets Successful to false and keeps the transaction
        /// in the report. Successful is only ever set to false here; the success path leaves it at
        /// whatever value DiscoveryReport gives it.
        /// </summary>
        private DiscoveryReport StartDiscover()
        {
            var report = new DiscoveryReport();

            var describeRequest = this.manager.CreateDescribe();
            var describeTransaction = this.manager.Send(describeRequest);
            report.Transaction = describeTransaction;

            // Passing the abort handle lets a transport modifier error end this wait before the
            // timeout.
            if (!describeTransaction.WaitComplete(this.DiscoverWaitReplyTimeout, this.abortHandle))
            {
                LogMessage("Discovery timeout");
                report.TimedOut = true;
                report.Successful = false;
                return report;
            }

            if (describeTransaction.IsAborted)
            {
                LogMessage("Discovery aborted");
                report.Successful = false;
                return report;
            }

            // A 401 passes this check and goes to the attempt-count check below. For example, 404
            // logs "Discovery error: 404" and fails, while 200 and 401 continue.
            if (!describeTransaction.Response.IsOk && describeTransaction.Response.ResponseLine.ResponseCode != 401)
            {
                LogMessage($"Discovery error: {describeTransaction.Response.ResponseLine.ResponseCode}");
                report.Successful = false;
                return report;
            }

            if (describeTransaction.Response.ResponseLine.ResponseCode == 401)
            {
                // Fails only when at least one attempt has been made and the count has reached the
                // maximum. With a maximum of 3, counts of 3 or more fail, but a count of 0
                // continues even if the maximum is 0.
                if (manager.CurrentAuthenticationAttempts > 0 &&
                    manager.CurrentAuthenticationAttempts >= manager.MaximumAuthenticationAttempts)
                {
                    LogMessage($"Discovery error: {describeTransaction.Response.ResponseLine.ResponseCode}");
                    report.Successful = false;
                    return report;
                }
            }

            // Filled before the tracks are checked, so the report carries duration and stream type
            // even when it later fails for lack of tracks.
            FillDurationInformation(describeTransaction, report);

            this.manager.Remove(describeTransaction);

            // Tracks come from the manager, not from this response; a null list and an empty list
            // both fail.
            if (this.manager.Tracks == null)
            {
                report.Successful = false;
                return report;
            }

            if (this.manager.Tracks.Count == 0)
            {
                report.Successful = false;
                return report;
            }

            // Each track is parsed in place before the list is placed in the report.
            foreach (var track in this.manager.Tracks)
            {
                MediaParser.ParseMedia(track);
            }

            report.Tracks = this.manager.Tracks;

            return report;
        }

        /// <summary>
        /// Reads the SDP range attribute. With no content or no npt range, Duration stays zero and
        /// the type Undefined. A value without exactly one '=' is Live, and "npt=0" (one part after
        /// splitting on '-') is also Live. "npt=0-120.5" gives 120.5 seconds and Vod. "npt=now-"
        /// splits into "now" and an empty string, and the empty end fails to parse, leaving
        /// Undefined.
        /// </summary>
        private static void FillDurationInformation(Transaction describeTransaction, DiscoveryReport report)
        {
            var response = describeTransaction.Response;

            report.Duration = TimeSpan.Zero;
            report.MediaStreamType = MediaStreamType.Undefined;

            if (!response.HasMessageContent)
                return;

            var sdpMessage = response.Sdp as SdpMessage;

            var range = sdpMessage.FindAttribute("range");
            if (range == null || !range.KeyValue.Value.Contains("npt"))
                return;

            var arg = range.KeyValue.Value.Split('=');
            if (arg.Length != 2)
            {
                report.MediaStreamType = MediaStreamType.Live;
                return;
            }

            var values = arg[1].Replace("npt", "").Split('-');
            if (values.Length == 2)
            {
                double timeValue;
                // NumberStyles.Any with the invariant culture reads '.' as the decimal point
                // whatever the machine's locale.
                if (double.TryParse(values[1], NumberStyles.Any, CultureInfo.InvariantCulture, out timeValue))
                {
                    report.Duration = timeValue.SecondsToTimeSpanAccurate();
                    report.MediaStreamType = MediaStreamType.Vod;
                }
            }
            else
            {
                report.MediaStreamType = MediaStreamType.Live;
            }
        }

        /// <summary>
        /// Sends one SETUP per substream in order and waits for each reply. Channels come from
        /// Configuration.NextInterleaveChannel, which advances by 2 when the RTCP channel is used
        /// and by 1 otherwise; starting at 0 with RTCP, three substreams get 0, 2 and 4. Returns
        /// true if any reply carried an interleaved value.
        /// </summary>
        public bool CreateTcpInterleaveSession(IEnumerable<RtspSubStream> subStreams)
        {
            uint interleaveIncrement = 1;
            if (this.Configuration.UseRtcpInterleaveChannel)
                interleaveIncrement = 2;

            var anySuccessful = false;
            foreach (var subStream in subStreams)
            {
                // Throws on the first substream that is not Uninitialized, after earlier
                // substreams were already set up and the channel counter already advanced.
                if (subStream.State != RtspSubStream.RtspSubStreamState.Uninitialized)
                    throw new Exception("This method can be only used with 'Unconfigured Substream'");

                var setupInterleaveRequest =
                    this.manager.CreateInterleaveSetup(subStream.RtspTrackInfo,
                        this.Configuration.NextInterleaveChannel,
                        this.Configuration.UseRtcpInterleaveChannel);

                LogMessage($"Inter Channel: {Configuration.NextInterleaveChannel} RTCP Interleave: {Configuration.UseRtcpInterleaveChannel}");
                // Advanced before sending, so the counter moves on even if this SETUP fails or
                // times out.
                this.Configuration.NextInterleaveChannel += interleaveIncrement;

                var setupInterleaveTransaction = manager.Send(setupInterleaveRequest);
                var setupInterleaveReply = setupInterleaveTransaction.WaitComplete(SetupWaitReplyTimeout);

                // An abort returns false at once, even if earlier substreams succeeded, and later
                // substreams are not sent.
                if (setupInterleaveTransaction.IsAborted)
                    return false;

                if (setupInterleaveReply)
                {
                    var transport = setupInterleaveTransaction.Response.FindHeader(HeaderType.Transport) as Transport;

                    if (transport != null)
                    {
                        // Parses Ssrc as hexadecimal straight into the track's SyncSource; for
                        // example "1A2B" gives 6699. SyncSourceProvided records whether the parse
                        // worked, and a null Ssrc gives false.
                        var parsed = int.TryParse(transport.Ssrc, NumberStyles.AllowHexSpecifier,
                            CultureInfo.InvariantCulture, out subStream.RtspTrackInfo.SyncSource);
                        subStream.RtspTrackInfo.SyncSourceProvided = parsed;

                        if (!string.IsNullOrEmpty(transport.Interleaved))
                        {
                            // The channel id is the first number of the interleaved value, so
                            // "2-3" gives 2. byte.Parse throws on a value above 255 or one that is
                            // not numeric.
                            var srtpExtracted = transport.Interleaved.Split('-');
                            if (srtpExtracted.Length > 0)
                            {
                                var channelId = byte.Parse(srtpExtracted[0]);

                                subStream.RtspTrackInfo.ChannelId = channelId;
                                anySuccessful = true;

                                subStream.RtspTrackInfo.InterleavePresent = true;
                            }
                        }
                        else
                        {
                            // A reply without an interleaved value marks the track as not
                            // interleaved and does not count as success.
                            subStream.RtspTrackInfo.InterleavePresent = false;
                        }
                    }
                }

                this.manager.Remove(setupInterleaveTransaction);
            }

            return anySuccessful;
        }

        /// <summary>
        /// Sets up every substream with the same client media port. The result is true only if some
        /// substream got server ports and no substream after the last such one timed out. A later
        /// timeout resets it to false, while a later reply without a transport header or ports
        /// leaves it unchanged.
        /// </summary>
        public bool CreateUdpSession(IEnumerable<RtspSubStream> subStreams, int mediaPort)
        {
            var anySuccessful = false;
            foreach (var subStream in subStreams)
            {
                if (subStream.State != RtspSubStream.RtspSubStreamState.Uninitialized)
                    throw new Exception("This method can be only used with 'Unconfigured Substream'");

                var setupRequest = this.manager.CreateSetup(subStream.RtspTrackInfo, (uint) mediaPort);

                LogMessage($"Port Media: {mediaPort}/{mediaPort + 1}");

                var setupTransaction = manager.Send(setupRequest);
                var setupReply = setupTransaction.WaitComplete(this.SetupWaitReplyTimeout);

                // An abort returns false at once and leaves later substreams without a SETUP.
                if (setupTransaction.IsAborted)
                    return false;

                if (setupReply)
                {
                    var transport = setupTransaction.Response.FindHeader(HeaderType.Transport) as Transport;

                    if (transport != null)
                    {
                        var parsed = int.TryParse(transport.Ssrc, NumberStyles.AllowHexSpecifier,
                            CultureInfo.InvariantCulture, out subStream.RtspTrackInfo.SyncSource);

                        subStream.RtspTrackInfo.SyncSourceProvided = parsed;

                        // Both a scheme and a server_port are required before any port is read.
                        if (!string.IsNullOrEmpty(transport.Scheme) && !string.IsNullOrEmpty(transport.ServerPort))
                        {
                            var serverPorts = transport.ServerPort.Split('-');
                            if (serverPorts.Length > 0)
                            {
                                // A server_port of "5000-5001" gives RTP 5000 and RTCP 5001, and
                                // "5000" alone gives RTCP 5001. int.Parse throws on a port that is
                                // not numeric.
                                var rtpPort = int.Parse(serverPorts[0]);
                                var rtcpPort = rtpPort + 1;
                                if (serverPorts.Length == 2)
                                {
                                    rtcpPort = int.Parse(serverPorts[1]);
                                }

                                subStream.RtspTrackInfo.UdpRtpServerPort = rtpPort;
                                subStream.RtspTrackInfo.UdpRtcpServerPort = rtcpPort;

                                anySuccessful = true;
                            }
                        }
                    }
                }

                if (!setupReply)
                {
                    anySuccessful = false;
                }

                this.manager.Remove(setupTransaction);
            }

            return anySuccessful;
        }

        /// <summary>
        /// Unlike the TCP and UDP methods, starts at true and turns false when any SETUP gets no
        /// reply or a reply without a Transport header. A reply with a transport that lacks port or
        /// destination still counts as success, with MulticastPresent false.
        /// </summary>
        public bool CreateMulticastSession(IEnumerable<RtspSubStream> subStreams, int mediaPort)
        {
            var allSuccessful = true;
            foreach (var subStream in subStreams)
            {
                if (subStream.State != RtspSubStream.RtspSubStreamState.Uninitialized)
                    throw new Exception("This method can be only used with 'Unconfigured Substream'");

                var setupRequest = this.manager.CreateMulticastSetup(subStream.RtspTrackInfo, (uint) mediaPort);

                LogMessage($"Port Media: {mediaPort}/{mediaPort + 1}");

                var setupTransaction = manager.Send(setupRequest);
                var setupReply = setupTransaction.WaitComplete(this.SetupWaitReplyTimeout);

                // An abort returns false immediately and leaves later substreams without a SETUP.
                if (setupTransaction.IsAborted)
                    return false;

                if (setupReply)
                {
                    var transport = setupTransaction.Response.FindHeader(HeaderType.Transport) as Transport;

                    if (transport != null)
                    {
                        var parsed = int.TryParse(transport.Ssrc, NumberStyles.AllowHexSpecifier,
                            CultureInfo.InvariantCulture, out subStream.RtspTrackInfo.SyncSource);
                        subStream.RtspTrackInfo.SyncSourceProvided = parsed;

                        if (!string.IsNullOrEmpty(transport.Port) && !string.IsNullOrEmpty(transport.Destination))
                        {
                            subStream.RtspTrackInfo.MulticastPresent = true;

                            // A port of "6000-6001" gives group RTP port 6000 and RTCP 6001;
                            // without a second value, RTCP is RTP plus one. Both endpoints use the
                            // destination address, and IPAddress.Parse throws if it is not a
                            // literal IP address.
                            var serverPorts = transport.Port.Split('-');
                            if (serverPorts.Length > 0)
                            {
                                var rtpPort = int.Parse(serverPorts[0]);
                                var rtcpPort = rtpPort + 1;
                                if (serverPorts.Length == 2)
                                {
                                    rtcpPort = int.Parse(serverPorts[1]);
                                }

                                var multicastGroupEndpoint = IPAddress.Parse(transport.Destination);

                                subStream.RtspTrackInfo.MulticastGroupRtpEndpoint =
                                    new IPEndPoint(multicastGroupEndpoint, rtpPort);
                                subStream.RtspTrackInfo.MulticastGroupRtcpEndpoint =
                                    new IPEndPoint(multicastGroupEndpoint, rtcpPort);
                            }
                        }
                        else
                        {
                            subStream.RtspTrackInfo.MulticastPresent = false;
                        }
                    }
                    else
                    {
                        allSuccessful = false;
                    }
                }
                else
                {
                    allSuccessful = false;
                }

                this.manager.Remove(setupTransaction);
            }

            return allSuccessful;
        }

        /// <summary>
        /// Sends one request per substream without waiting in between, then waits for all of them
        /// together. Returns false if any response is not OK, and otherwise the WaitAll result.
        /// Methods other than Play and Pause send nothing.
        /// </summary>
        public bool ExecuteSessionNonAggregate(MethodType method, IEnumerable<RtspSubStream> subStreams,
            RangeParameters rangeParameters = null)
        {
            var bulk = new BulkTransactions();
            foreach (var subStream in subStreams)
            {
                switch (method)
                {
                    case MethodType.Play:
                        // PLAY resets the substream's completed frame count and ties the
                        // transaction to the track, so the RTP-Info header can be stored on it
                        // afterwards.
                        subStream.Configuration.TotalFramesComplete = 0;
                        var playRequest = this.manager.CreatePlay(subStream.RtspTrackInfo, rangeParameters);
                        bulk += this.manager.Send(playRequest, subStream.RtspTrackInfo);
                        break;

                    case MethodType.Pause:
                        var pauseRequest = this.manager.CreatePause(subStream.RtspTrackInfo);
                        bulk += this.manager.Send(pauseRequest);
                        break;
                }
            }

            var successComplete = bulk.WaitAll(DefaultTransactionWaitTimeout);

            // Checked before the wait result, so a non-OK response fails the call even when every
            // reply arrived.
            if (!bulk.AreResponsesOk)
                return false;

            if (method == MethodType.Play && successComplete)
            {
                foreach (var tr in bulk.Transactions)
                {
                    if (tr.Response != null)
                    {
                        // Only PLAY transactions carry an associated track. The as cast leaves
                        // InfoHeader null when the header is missing or of another type.
                        tr.AssociatedTrack.InfoHeader = tr.Response.FindHeader(HeaderType.RtpInfo) as RtpInfo;
                    }
                }
            }

            this.manager.Remove(bulk);

            return successComplete;
        }

        /// <summary>
        /// Uses an interval range from zero to zero for PLAY; the other methods ignore the range.
        /// </summary>
        public bool ExecuteAggregate(MethodType method, out Transaction transaction)
        {
            var rangeParameters = new RangeParameters
            {
                FromTime = TimeSpan.Zero,
                ToTime = TimeSpan.Zero,
                RangeType = RangeDefinition.Interval
            };

            return ExecuteAggregate(method, rangeParameters, out transaction);
        }

        /// <summary>
        /// Returns true only when the reply arrived in time and was OK. The out transaction remains
        /// available to the caller after it is removed from the manager. For a method outside the
        /// four cases nothing is sent, transaction stays null, Remove gets null, and false is
        /// returned.
        /// </summary>
        public bool ExecuteAggregate(MethodType method, RangeParameters rangeParameters, out Transaction transaction)
        {
            var executed = false;
            transaction = null;

            switch (method)
            {
                case MethodType.GetParameter:
                    var getParameter = this.manager.CreateGetParameter();
                    transaction = this.manager.Send(getParameter);
                    executed = transaction.WaitComplete(this.DefaultTransactionWaitTimeout);
                    executed &= transaction.IsResponseOk;
                    break;

                case MethodType.Options:
                    var options = this.manager.CreateOptions();
                    transaction = this.manager.Send(options);
                    executed = transaction.WaitComplete(this.DefaultTransactionWaitTimeout);
                    executed &= transaction.IsResponseOk;
                    break;

                case MethodType.Pause:
                    var pause = this.manager.CreatePause();
                    transaction = this.manager.Send(pause);
                    executed = transaction.WaitComplete(this.DefaultTransactionWaitTimeout);
                    executed &= transaction.IsResponseOk;
                    break;

                case MethodType.Play:
                    var play = this.manager.CreatePlay(rangeParameters);
                    transaction = this.manager.Send(play);
                    executed = transaction.WaitComplete(this.DefaultTransactionWaitTimeout);
                    executed &= transaction.IsResponseOk;
                    break;
            }

            this.manager.Remove(transaction);

            return executed;
        }

        /// <summary>
        /// Counts both a timely reply and an aborted transaction as torn down; after a timeout it
        /// logs and returns false. In every case it then raises DisconnectOccured with null args,
        /// and it does not close the manager.
        /// </summary>
        public bool TearDownSession()
        {
            var executed = false;
            var teardown = manager.CreateTeardown();
            var teardownTransaction = manager.Send(teardown);

            if (teardownTransaction.WaitComplete(TearDownWaitReplyTimeout) || teardownTransaction.IsAborted)
            {
                executed = true;
            }
            else
            {
                LogMessage("TearDown Timeout");
            }

            OnDisconnect(null);

            return executed;
        }

        /// <summary>
        /// Virtual, so a subclass can act on interleaved data before the subscribers do, or instead
        /// of them.
        /// </summary>
        protected virtual void OnInterleaveDataReceived(RtspInterleaveDataEventArgs e)
        {
            this.interleaveDataReceivedHandler?.Invoke(this, e);
        }

        /// <summary>
        /// Virtual hook for every disconnect path; e is null for manager errors and for teardown.
        /// </summary>
        protected virtual void OnDisconnect(Network.TransportOperationCompleteEventArgs e)
        {
            this.disconnectOccuredHandler?.Invoke(this, e);
        }
    }
}
