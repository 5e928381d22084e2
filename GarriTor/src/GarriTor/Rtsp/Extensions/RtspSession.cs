/*
 * Wraps one RTSP connection object (RtspPrimitives) as a session made of per-track sub-streams,
 * turning play, pause, seek, keep-alive and teardown calls into requests on that object. The
 * constructor subscribes to the connection's request, response, interleaved-data and disconnect
 * events and re-raises them with the session as sender, while interleaved slices are routed to the
 * matching sub-stream. Play starts a periodic keep-alive timer that fires every KeepAliveTimeout,
 * and Teardown disposes that timer before tearing down and closing the connection. Aggregate
 * methods act on the whole presentation, while the methods ending in SubStreams act only on the
 * list they are given.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Timers;
using GarriTor.Network;

namespace GarriTor.Rtsp.Extensions
{
    public class RtspSession
    {
        /// <summary>
        /// Interval between keep-alive requests, 10 seconds by default; TimeSpan.Zero means Play
        /// starts no timer. It is read only when SetupKeepAlive runs, so a change takes effect on
        /// the next Play.
        /// </summary>
        public TimeSpan KeepAliveTimeout;

        /// <summary>
        /// Holds one entry per track that has Media, in track-list order; that order decides which
        /// sub-stream is offered a slice first in InterleaveDataReceiver.
        /// </summary>
        public List<RtspSubStream> RtspSubStreams;

        /// <summary>
        /// A fresh random id for each instance; nothing in this class sends it.
        /// </summary>
        public Guid SessionId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly RtspPrimitives primitives;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Timer keepAliveTimer;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MethodType m_keepAliveMethodType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RtspRequestReceivedCallback m_OnRequestReceived;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RtspResponseReceivedCallback m_OnResponseReceived;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private EventHandler<TransportOperationCompleteEventArgs> m_OnDisconnectOccured;

        /// <summary>
        /// Add and remove use a compare-exchange loop: build the new delegate from the current
        /// list, swap it in only if the field still holds that list, and retry otherwise, so
        /// concurrent subscribers are not lost and no lock is taken.
        /// </summary>
        public event RtspRequestReceivedCallback OnRequestReceived
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                RtspRequestReceivedCallback Event = m_OnRequestReceived;
                RtspRequestReceivedCallback comparand;
                do
                {
                    comparand = Event;
                    RtspRequestReceivedCallback value2 = (RtspRequestReceivedCallback)Delegate.Combine(comparand, value);
                    Event = System.Threading.Interlocked.CompareExchange(ref m_OnRequestReceived, value2, comparand);
                }
                while ((object)Event != (object)comparand);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                RtspRequestReceivedCallback Event = m_OnRequestReceived;
                RtspRequestReceivedCallback comparand;
                do
                {
                    comparand = Event;
                    RtspRequestReceivedCallback value2 = (RtspRequestReceivedCallback)Delegate.Remove(comparand, value);
                    Event = System.Threading.Interlocked.CompareExchange(ref m_OnRequestReceived, value2, comparand);
                }
                while ((object)Event != (object)comparand);
            }
        }

        /// <summary>
        /// Uses the same lock-free add/remove loop as OnRequestReceived; subscribers get the
        /// session, not the connection, as sender.
        /// </summary>
        public event RtspResponseReceivedCallback OnResponseReceived
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                RtspResponseReceivedCallback Event = m_OnResponseReceived;
                RtspResponseReceivedCallback comparand;
                do
                {
                    comparand = Event;
                    RtspResponseReceivedCallback value2 = (RtspResponseReceivedCallback)Delegate.Combine(comparand, value);
                    Event = System.Threading.Interlocked.CompareExchange(ref m_OnResponseReceived, value2, comparand);
                }
                while ((object)Event != (object)comparand);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                RtspResponseReceivedCallback Event = m_OnResponseReceived;
                RtspResponseReceivedCallback comparand;
                do
                {
                    comparand = Event;
                    RtspResponseReceivedCallback value2 = (RtspResponseReceivedCallback)Delegate.Remove(comparand, value);
                    Event = System.Threading.Interlocked.CompareExchange(ref m_OnResponseReceived, value2, comparand);
                }
                while ((object)Event != (object)comparand);
            }
        }

        /// <summary>
        /// Uses the same lock-free add/remove loop; it is raised through OnDisconnectOccured when
        /// the connection reports a disconnect.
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
        /// Sets the defaults and the empty sub-stream list, hooks the connection's events, then
        /// builds the sub-streams.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtspSession(ReadOnlyCollection<RtspTrackInfo> trackInfoList, RtspPrimitives primitives)
        {
            KeepAliveTimeout = TimeSpan.FromSeconds(10.0);
            RtspSubStreams = new List<RtspSubStream>();
            SessionId = Guid.NewGuid();
            this.primitives = primitives;
            this.primitives.InterleaveDataReceived += new EventHandler<RtspInterleaveDataEventArgs>(InterleaveDataReceiver);
            this.primitives.OnRequestReceived += new RtspRequestReceivedCallback(OnRequestReceiver);
            this.primitives.OnResponseReceived += new RtspResponseReceivedCallback(PrimitivesOnResponseReceived);
            this.primitives.DisconnectOccured += new EventHandler<TransportOperationCompleteEventArgs>(OnDisconnected);
            foreach (RtspTrackInfo trackInfo in trackInfoList)
            {
                // Tracks without Media are skipped, so RtspSubStreams can be shorter than
                // trackInfoList, and an empty list gives a session with no sub-streams.
                if (trackInfo.Media != null)
                {
                    RtspSubStream item = new RtspSubStream(this, trackInfo);
                    RtspSubStreams.Add(item);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrimitivesOnResponseReceived(object sender, RtspResponse response)
        {
            m_OnResponseReceived?.Invoke(this, response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupKeepAlive()
        {
            if (KeepAliveTimeout != TimeSpan.Zero)
            {
                if (keepAliveTimer == null)
                {
                    keepAliveTimer = new Timer();
                }
                keepAliveTimer.Interval = KeepAliveTimeout.TotalMilliseconds;
                // Removing before adding keeps exactly one Elapsed subscription when Play is
                // called more than once; removing a handler that is not attached does nothing.
                keepAliveTimer.Elapsed -= KeepAliveTimer_Elapsed;
                keepAliveTimer.Elapsed += KeepAliveTimer_Elapsed;
                keepAliveTimer.Start();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDisconnected(object sender, TransportOperationCompleteEventArgs e)
        {
            OnDisconnectOccured(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRequestReceiver(object sender, RtspRequest request, ref RtspResponse proposedResponse)
        {
            m_OnRequestReceived?.Invoke(this, request, ref proposedResponse);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InterleaveDataReceiver(object sender, RtspInterleaveDataEventArgs e)
        {
            foreach (InterleaveSlice slice in e.Slices)
            {
                foreach (RtspSubStream item in RtspSubStreams)
                {
                    // A slice matches a track's channel id, or the next id when RTCP interleaving
                    // is on. A track on channel 2 takes slices on 2, and also on 3 when
                    // UseRtcpInterleaveChannel is set; a slice on 4 goes to this track only if it
                    // matches neither rule's failure, so it is left for another sub-stream or
                    // dropped.
                    if (item.UseSubStream && ((item.RtspTrackInfo.ChannelId == slice.ChannelId) || (primitives.Configuration.UseRtcpInterleaveChannel && item.RtspTrackInfo.ChannelId + 1 == slice.ChannelId)))
                    {
                        item.AddSlice(slice);
                        // Stopping at the first match delivers a slice to at most one sub-stream.
                        break;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetupTcpInterleaveSubStreams(List<RtspSubStream> subs)
        {
            return primitives.CreateTcpInterleaveSession(subs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetupUdpUnicastSubStreams(List<RtspSubStream> subs, int mediaport)
        {
            return primitives.CreateUdpSession(subs, mediaport);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetupUdpMulticastSubStreams(List<RtspSubStream> subs, int mediaport)
        {
            return primitives.CreateMulticastSession(subs, mediaport);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KeepAliveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            SendKeepAlive();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PlaySubStreams(List<RtspSubStream> subs)
        {
            return primitives.ExecuteSessionNonAggregate(MethodType.Play, subs, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Play(RangeParameters rangeParameters, out Transaction transaction)
        {
            SetupKeepAlive();
            return primitives.ExecuteAggregate(MethodType.Play, rangeParameters, out transaction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Pause()
        {
            Transaction transaction;
            return Pause(out transaction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Pause(out Transaction transaction)
        {
            return primitives.ExecuteAggregate(MethodType.Pause, out transaction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PauseSubStreams(List<RtspSubStream> subs)
        {
            return primitives.ExecuteSessionNonAggregate(MethodType.Pause, subs, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ResumeSubStreams(List<RtspSubStream> subs)
        {
            RangeParameters value = new RangeParameters
            {
                RangeType = RangeDefinition.Now
            };
            return primitives.ExecuteSessionNonAggregate(MethodType.Play, subs, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Seek(RangeParameters rangeParameters, out RangeParameters effectiveNewRange)
        {
            effectiveNewRange = null;
            Transaction transaction;
            bool result = Seek(rangeParameters, out transaction);
            if (result && transaction.IsResponseOk && transaction.Response.FindHeader(HeaderType.Range) != null)
            {
                effectiveNewRange = (transaction.Response.FindHeader(HeaderType.Range) as Range).RangeParameters;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Seek(RangeParameters rangeParameters, out Transaction transaction)
        {
            return primitives.ExecuteAggregate(MethodType.Play, rangeParameters, out transaction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SeekSubStreams(List<RtspSubStream> subs, RangeParameters rangeParameters)
        {
            return primitives.ExecuteSessionNonAggregate(MethodType.Play, subs, rangeParameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SendKeepAlive()
        {
            Transaction transaction;
            return SendKeepAlive(out transaction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SendKeepAlive(out Transaction transaction)
        {
            if (KeepAliveMethodType != MethodType.GetParameter)
            {
                return primitives.ExecuteAggregate(MethodType.Options, out transaction);
            }
            return primitives.ExecuteAggregate(MethodType.GetParameter, out transaction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Teardown()
        {
            keepAliveTimer?.Dispose();
            bool result = primitives.TearDownSession();
            primitives.Close();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnDisconnectOccured(TransportOperationCompleteEventArgs e)
        {
            m_OnDisconnectOccured?.Invoke(this, e);
        }
    }
}
