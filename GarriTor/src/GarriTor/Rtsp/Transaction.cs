/*
 * Pairs one RTSP request with its response under a single CSeq and lets threads block until the
 * pair is ready. Set stores each message by its type and takes the CSeq from the first message
 * seen; once both messages are present it sets a manual-reset event. Abort sets the same event, so
 * waiters in WaitComplete or WaitMultiple wake up and must check IsAborted or IsResponseOk to tell
 * an abort from a real completion. The event is never reset, so each transaction signals once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace GarriTor.Rtsp
{
    public sealed class Transaction
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly ManualResetEvent signal;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RtspTrackInfo _associatedTrack;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool _isAborted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RtspRequest _request;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RtspResponse _response;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _sequenceNumber;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Guid _transactionId;


        public Transaction()
        {
            // -1 marks that no CSeq is known yet; Set replaces it with the CSeq of the first
            // message it receives.
            _sequenceNumber = -1;
            _transactionId = Guid.NewGuid();

            signal = new ManualResetEvent(false);
        }

        #region Properties

        /// <summary>
        /// Трек, ассоциированный с текущей транзакцией.
        /// </summary>
        public RtspTrackInfo AssociatedTrack
        {
            get { return _associatedTrack; }
            internal set { _associatedTrack = value; }
        }

        /// <summary>
        /// Транзакция была прервана?
        /// </summary>
        public bool IsAborted
        {
            get { return _isAborted; }
            private set { _isAborted = value; }
        }

        // signal to be set when both request and response are processed
        public bool IsComplete
        {
            get { return Request != null && Response != null; }
        }

        // checks for response status to be OK (2xx status)
        public bool IsResponseOk
        {
            get
            {
                if (Response == null)
                {
                    return false;
                }
                // A 2xx response still reads as not OK once the transaction is aborted, whether by
                // Abort or by the abort handle in WaitComplete.
                return Response.IsOk && !IsAborted;
            }
        }

        // corresponding request (or null if none)
        public RtspRequest Request
        {
            get { return _request; }
            private set { _request = value; }
        }

        // corresponding response (or null if none)
        public RtspResponse Response
        {
            get { return _response; }
            private set { _response = value; }
        }

        // CSeq (or -1 if not specified)
        public int SequenceNumber
        {
            get { return _sequenceNumber; }
            internal set { _sequenceNumber = value; }
        }

        public Guid TransactionId
        {
            get { return _transactionId; }
        }
        #endregion


        #region Methods

        public void Set(BaseMessage msg)
        {
            // Messages of any other type are not stored but can still supply the CSeq below.
            if (msg.MessageType == MessageType.Request)
            {
                Request = msg as RtspRequest;
            }
            else if (msg.MessageType == MessageType.Response)
            {
                Response = msg as RtspResponse;
            }

            // Only the first message fixes SequenceNumber; a later message with a different CSeq
            // does not change it.
            if (SequenceNumber == -1)
            {
                SequenceNumber = msg.GetCSeq().SequenceNumber;
            }

            if (IsComplete)   // means two messages are set
            {
                signal.Set();    // set wait handle to signal availability of complete information
            }
        }

        public void Abort()
        {
            IsAborted = true;
            // WaitOne(0) tests the event without blocking, so Set is called only when the event is
            // not already signalled.
            if (!signal.WaitOne(0))
                signal.Set();
        }

        public bool WaitComplete(TimeSpan timeout)
        {
            return WaitComplete(timeout, null);
        }

        public bool WaitComplete(TimeSpan timeout, WaitHandle abortHandle)
        {
            if (abortHandle == null)
                return signal.WaitOne(timeout);

            // Index 0 is the completion event and 1 the abort handle; if both are signalled
            // WaitAny reports the lower index, so completion takes precedence.
            var index = WaitHandle.WaitAny(new WaitHandle[] { signal, abortHandle }, timeout);

            if (index == WaitHandle.WaitTimeout)
            {
                return false;
            }

            // The method returns true for an abort as well as for completion, so callers see the
            // abort only through IsAborted.
            if (index == 1)
            {
                IsAborted = true;
            }

            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public static bool WaitMultiple(IEnumerable<Transaction> transactions, TimeSpan timeout)
        {
            // aggregate wait handles
            if (transactions == null)
            {
                // Having nothing to wait for counts as success; the same holds for an empty
                // sequence below.
                return true;
            }

            var handles = new List<WaitHandle>();
            foreach (Transaction t in transactions)
            {
                handles.Add(t.signal);
            }

            if (handles.Count == 0)
            {
                return true;
            }

            // wait all handles
            bool result = false;
            // Handles are awaited one after another, each with the full timeout, so three
            // transactions with a 5 s timeout can block for up to 15 s; the loop stops at the
            // first handle that times out and returns false.
            foreach (WaitHandle handle in handles)
            {
                result = handle.WaitOne(timeout);
                if (!result)
                {
                    break;
                }
            }
            return result;
        }
        #endregion
    }
}
