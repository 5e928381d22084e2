/*
 * Drives the lifetime of one RTSP session. Discover builds a fresh RtspPrimitives connection from
 * the stored timeouts, credentials and transport modifiers, opens it, and asks it for a
 * DiscoveryReport. When that report has tracks, they are wrapped in an RtspSession that is
 * attached to the report. The session forwards disconnects back here, where they are re-raised
 * with the manager as sender. Seek and Pause delegate to that session, so they need a Discover
 * that found tracks, and TearDownSession closes the connection and the modifiers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using GarriTor.Network;

namespace GarriTor.Rtsp.Extensions
{
    public class RtspSessionManager
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly List<TransportModifier> transportModifiers;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RtspPrimitives primitives = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RtspSession session = null;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DiscoveryReport m_DiscoveryReport;

        /// <summary>
        /// The four wait timeouts are copied into the connection when Discover runs, so changes
        /// made afterwards apply only to the next Discover.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan m_DefaultWaitTimeout;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private TimeSpan m_DiscoverWaitReplyTimeout;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan m_SetupWaitReplyTimeout;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private TimeSpan m_TearDownWaitReplyTimeout;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MethodType m_keepAliveMethodType;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<TransportOperationCompleteEventArgs> m_OnDisconnectOccured;

        public DiscoveryReport DiscoveryReport
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_DiscoveryReport;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                m_DiscoveryReport = value;
            }
        }

        public TimeSpan DefaultWaitTimeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_DefaultWaitTimeout;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_DefaultWaitTimeout = value;
            }
        }

        public TimeSpan DiscoverWaitReplyTimeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_DiscoverWaitReplyTimeout;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_DiscoverWaitReplyTimeout = value;
            }
        }

        public TimeSpan SetupWaitReplyTimeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_SetupWaitReplyTimeout;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_SetupWaitReplyTimeout = value;
            }
        }

        public TimeSpan TearDownWaitReplyTimeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_TearDownWaitReplyTimeout;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_TearDownWaitReplyTimeout = value;
            }
        }

        public MethodType KeepAliveMethodType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_keepAliveMethodType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_keepAliveMethodType = value;
            }
        }

        /// <summary>
        /// Uses the same lock-free compare-exchange add/remove loop as RtspSession; it fires when
        /// the current session reports a disconnect.
        /// </summary>
        public event EventHandler<TransportOperationCompleteEventArgs> DisconnectOccured
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler<TransportOperationCompleteEventArgs> Event = m_OnDisconnectOccured;
                EventHandler<TransportOperationCompleteEventArgs> comparand;
                do
                {
                    comparand = Event;
                    EventHandler<TransportOperationCompleteEventArgs> value2 = (EventHandler<TransportOperationCompleteEventArgs>)Delegate.Combine(comparand, value);
                    Event = System.Threading.Interlocked.CompareExchange(ref m_OnDisconnectOccured, value2, comparand);
                }
                while ((object)Event != (object)comparand);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler<TransportOperationCompleteEventArgs> Event = m_OnDisconnectOccured;
                EventHandler<TransportOperationCompleteEventArgs> comparand;
                do
                {
                    comparand = Event;
                    EventHandler<TransportOperationCompleteEventArgs> value2 = (EventHandler<TransportOperationCompleteEventArgs>)Delegate.Remove(comparand, value);
                    Event = System.Threading.Interlocked.CompareExchange(ref m_OnDisconnectOccured, value2, comparand);
                }
                while ((object)Event != (object)comparand);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspSessionManager()
        {
            transportModifiers = new List<TransportModifier>();
            m_DefaultWaitTimeout = TimeSpan.FromSeconds(10.0);
            m_DiscoverWaitReplyTimeout = TimeSpan.FromSeconds(10.0);
            m_SetupWaitReplyTimeout = TimeSpan.FromSeconds(10.0);
            m_TearDownWaitReplyTimeout = TimeSpan.FromSeconds(1.0);
            KeepAliveMethodType = MethodType.Options;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTransportModifier(TransportModifier modifier)
        {
            transportModifiers.Add(modifier);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiscoveryReport Discover(Url url, EndPoint proxy, string userName, string password)
        {
            primitives = new RtspPrimitives
            {
                DefaultTransactionWaitTimeout = DefaultWaitTimeout,
                DiscoverWaitReplyTimeout = DiscoverWaitReplyTimeout,
                SetupWaitReplyTimeout = SetupWaitReplyTimeout,
                TearDownWaitReplyTimeout = TearDownWaitReplyTimeout,
                Configuration = { 
                    RemoteEndpoint = proxy, 
                    RtspResourceUri = url, 
                    UserName = userName, 
                    Password = password 
                }
            };
            // Copies the modifiers registered so far; modifiers added after this call do not reach
            // this connection.
            primitives.Configuration.TransportModifiers.AddRange(transportModifiers);
            // If the connection fails to open, a report marked unsuccessful with no transport is
            // stored and returned, and no discovery request is sent.
            if (!primitives.Open())
            {
                DiscoveryReport = new DiscoveryReport
                {
                    Successful = false,
                    TransportEstablished = false
                };
                return DiscoveryReport;
            }
            DiscoveryReport discoveryReport = primitives.Discover();
            DiscoveryReport = discoveryReport;
            // Without tracks, the connection's report is stored and returned as is, and no session
            // is created.
            if (discoveryReport.Tracks == null)
            {
                return DiscoveryReport;
            }
            session = new RtspSession(discoveryReport.Tracks, primitives)
            {
                KeepAliveMethodType = KeepAliveMethodType
            };
            // Completes the disconnect chain from connection to session to this manager.
            session.DisconnectOccured += _session_OnDisconnect;
            DiscoveryReport.Session = session;
            return DiscoveryReport;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _session_OnDisconnect(object sender, TransportOperationCompleteEventArgs e)
        {
            OnDisconnectOccured(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TearDownSession()
        {
            primitives.Close();
            foreach (TransportModifier transportModifier in transportModifiers)
            {
                transportModifier.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Seek(RangeParameters rangeParameters, out RangeParameters effectiveNewRangeParameters)
        {
            return session.Seek(rangeParameters, out effectiveNewRangeParameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Pause()
        {
            session.Pause();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnDisconnectOccured(TransportOperationCompleteEventArgs e)
        {
            m_OnDisconnectOccured?.Invoke(this, e);
        }
    }
}
