using System;
using System.Collections.Generic;
using System.Net;

using Sdp;

using GarriTor.Rtsp;
using System.Threading;
using GarriTor.Network;

namespace GarriTor.Rtsp.Extensions
{
    /// <summary>
    /// Builds one RtspPrimitives per Discover call and wraps it in an RtspSession only when
    /// discovery returns tracks; TearDownSession closes whichever primitives the last Discover
    /// created.
    /// </summary>
    public class SessionManager
    {
        private DiscoveryReport discoveryReport;
        private TimeSpan defaultWaitTimeout;
        private RtspPrimitives Primitives;
        private RtspSession session;
        private TimeSpan discoverWaitReplyTimeout;
        private TimeSpan setupWaitReplyTimeout;
        private TimeSpan tearDownWaitReplyTimeout;
        private ITransportModifier transportModifier;

        /// <summary>
        /// OnDisconnect event is triggered when RTSP session gets close by the serve side or
        /// local client code. 
        /// <b>See <see cref="TearDownSession">TearDownSession()</see> method</b>
        /// </summary>
        private OnDisconnect onDisconnect;
        /// <summary>
        /// The event associated for disconnection/Tear Down an RTSP session, happens when the application
        /// has clean up all the required resources/closed.
        /// <example>
        /// <code>
        /// // The discovery result object is processed.
        /// if (AcmeDiscovery.Successfule) {
        /// this.MainSession = AcmeDiscovery.Session;
        /// MainSession.OnDisconnect += new OnDisconnect(MainSession_OnDisconnect);
        /// }
        /// or =>
        /// MainSession.OnDisconnect += (a) => { };
        /// </code>
        /// </example>
        /// </summary>
        public event OnDisconnect OnDisconnect
        {
            add
            {
                // Lock-free subscribe: read the current delegate, combine, and publish only if no
                // other thread replaced the field in between, else retry with the fresh value.
                OnDisconnect snapshot = onDisconnect;
                OnDisconnect swap;
                do
                {
                    snapshot = onDisconnect;
                    var result = (OnDisconnect)Delegate.Combine(snapshot, value);
                    // CompareExchange returns the value seen before the swap; equality with
                    // snapshot means this thread's combined delegate was stored.
                    swap = Interlocked.CompareExchange(ref onDisconnect, result, snapshot);
                } while (swap != snapshot);
            }
            remove
            {
                OnDisconnect snapshot = onDisconnect;
                OnDisconnect swap;
                do
                {
                    snapshot = onDisconnect;
                    // Removing a handler that was never added leaves the delegate unchanged, so
                    // the loop still ends after one successful swap.
                    var result = (OnDisconnect)Delegate.Remove(snapshot, value);
                    swap = Interlocked.CompareExchange(ref onDisconnect, result, snapshot);
                } while (swap != snapshot);
            }
        }
        public DiscoveryReport DiscoveryReport
        {
            get { return discoveryReport; }
            private set { discoveryReport = value; }
        }
        public TimeSpan DefaultWaitTimeout
        {
            get { return defaultWaitTimeout; }
            set { defaultWaitTimeout = value; }
        }
        public TimeSpan DiscoverWaitReplyTimeout
        {
            get { return discoverWaitReplyTimeout; }
            set { discoverWaitReplyTimeout = value; }
        }
        public TimeSpan SetupWaitReplyTimeout
        {
            get { return setupWaitReplyTimeout; }
            set { setupWaitReplyTimeout = value; ; }
        }
        public TimeSpan TearDownWaitReplyTimeout
        {
            get { return tearDownWaitReplyTimeout; }
            set { tearDownWaitReplyTimeout = value; }
        }

        /// <summary>
        /// Set class transport modif
        /// </summary>
        /// <param name="modifier"></param>
        public void SetTransportModifier(ITransportModifier modifier) 
        {
            transportModifier = modifier;
        }

        /// <summary>
        /// Discovers RTSP resource identified by url.
        /// The result of the discovery will be put into a DiscoveryReport object.
        /// When result is successful a Session object is ready in DiscoveryReport.Session as well.
        /// </summary>
        public DiscoveryReport Discover(URL Url, EndPoint Proxy, string UserName, string Password)
        {
            // Timeouts and settings are copied at this moment, so changing the timeout properties
            // or the transport modifier later has no effect on an already opened connection.
            Primitives = new RtspPrimitives();
            Primitives.DefaultTransactionWaitTimeout = defaultWaitTimeout;
            Primitives.DiscoverWaitReplyTimeout = discoverWaitReplyTimeout;
            Primitives.SetupWaitReplyTimeout = setupWaitReplyTimeout;
            Primitives.TearDownWaitReplyTimeout = tearDownWaitReplyTimeout;
            Primitives.Configuration.RemoteEndpoint = Proxy;
            Primitives.Configuration.RtspResourceUri = Url;
            Primitives.Configuration.UserName = UserName;
            Primitives.Configuration.Password = Password;
            Primitives.Configuration.TransportModifier = transportModifier;

            // When the connection cannot be opened, a fresh report is returned with both flags
            // false and no session, and no discovery request is sent.
            if (!Primitives.Open()) {
                DiscoveryReport = new DiscoveryReport();
                DiscoveryReport.Successful = false;
                DiscoveryReport.TransportEstablished = false;
                return DiscoveryReport;
            }
            var discoverReport = Primitives.Discover();
            DiscoveryReport = discoverReport;
            // A null track list means no session is built and DiscoveryReport.Session stays as
            // Discover set it.
            if (discoverReport.Tracks != null) { 
                session = new RtspSession(discoverReport.Tracks, Primitives);
                // Disconnects of the inner session are re-raised by sessionDisconnect with this
                // manager as the sender.
                session.OnDisconnect += new OnDisconnect(sessionDisconnect);
                discoverReport.Session = session;
            }

            return DiscoveryReport;
        }

       
             
        /// <summary>
        /// integrate discoverReport.Session.OnDisconnect
        /// event delegate with SessionManager.OnDisconnect event
        /// </summary>
        private void sessionDisconnect( object  a) { 
            // Reads the field once, then invokes; a handler removed on another thread between the
            // check and the call may still run once.
            if (onDisconnect != null) { 
                onDisconnect(this);
            }
        }

        /// <summary>
        /// This method performs Pre-Tear down, performed by Primitive Class
        /// </summary>
        public void TearDownSession()
        {
            // Primitives is only assigned in Discover, so calling this before any Discover throws
            // NullReferenceException.
            Primitives.Close();
            if (transportModifier != null)
                transportModifier.Close();
        }

        public SessionManager()
        {
            // All four waits start at 10 seconds and may be changed before Discover, which copies
            // them.
            defaultWaitTimeout =  TimeSpan.FromSeconds(10);
            discoverWaitReplyTimeout = TimeSpan.FromSeconds(10);
            setupWaitReplyTimeout = TimeSpan.FromSeconds(10);
            tearDownWaitReplyTimeout = TimeSpan.FromSeconds(10);
        }
    }
}
