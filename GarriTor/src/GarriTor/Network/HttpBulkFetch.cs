/*
 * Downloads a queue of URIs one at a time on a single background thread and writes each response
 * body into one shared InjectableStream in 32 KB chunks, flushing it after each URI. Add puts URIs
 * in the queue under a lock on the queue and releases the semaphore once per URI, so the worker's
 * WaitOne counts pending downloads. Start must run before anything is fetched, and Abort or Close
 * stops the worker. The same namespace also holds data classes that describe a finished transport
 * receive, with a UDP variant that adds a byte count and a mode.
 */
namespace GarriTor.Network
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Threading;
    public class HttpBulkFetch
    {
        /// <summary>
        /// True while the worker runs; it is volatile so the worker sees Abort's false without
        /// taking a lock.
        /// </summary>
        private volatile bool flag;
        private InjectableStream injectable;
        private Semaphore semaphore;
        private Thread thread;
        private Queue<Uri> urisq;
        public HttpBulkFetch(InjectableStream injectable)
        {
            // Starts at zero so the worker blocks until Add releases counts.
            this.semaphore = new Semaphore(0, 0x7fffffff);
            this.urisq = new Queue<Uri>();
            this.injectable = injectable;
        }
        public void Abort()
        {
            if (this.flag)
            {
                this.flag = false;
                // This extra release wakes a worker blocked in WaitOne so it sees the flag is
                // false and returns; Join then waits for it, including any download in progress.
                this.semaphore.Release();
                this.thread.Join();
            }
        }
        public void Add(List<Uri> uris)
        {
            bool lockTaken = false;
            try
            {
                Queue<Uri> urisq;
                // Locks the same queue object the worker dequeues under.
                Monitor.Enter(urisq = this.urisq, ref lockTaken);
                foreach (Uri uri in uris)
                {
                    this.urisq.Enqueue(uri);
                }
                // Released inside the lock, one count per URI: three URIs let the worker pass
                // WaitOne three times, and each time it finds a queued entry.
                this.semaphore.Release(uris.Count);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.urisq);
                }
            }
        }
        public void Close()
        {
            this.Abort();
            // Abort runs first, so the worker has stopped writing before the stream reference is
            // dropped.
            this.injectable=null;
        }
        protected virtual void QueryThreadProc()
        {
            byte[] buffer = new byte[0x8000];
            while (true)
            {
                this.semaphore.WaitOne();
                // Checked after every wake, so once Abort clears the flag, URIs still in the queue
                // are not fetched.
                if (!this.flag)
                {
                    return;
                }
                Uri uri = null;
                bool lockTaken = false;
                Queue<Uri> locker = this.urisq;
                try
                {
                    Monitor.Enter(locker, ref lockTaken);
                    uri = this.urisq.Dequeue();
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(locker);
                    }
                }
                // Null entries in the added list are skipped.
                if (uri == null)
                {
                    continue;
                }
                HttpWebRequest webRequest = (HttpWebRequest) WebRequest.Create(uri);
                using (Stream responseStream = webRequest.GetResponse().GetResponseStream())
                {
                    int count;
                    // Read returns 0 only at the end of the body, and each partial read writes
                    // just count bytes.
                    while ((count = responseStream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        this.injectable.Write(buffer, 0, count);
                    }
                }
                // Flushed once per URI, after its whole body has been written.
                this.injectable.Flush();
            }
        }
        private void RunQueries()
        {
            this.QueryThreadProc();
        }
        public void Start()
        {
            // After Abort the flag is false, so Start may create a new worker, which continues
            // with any URIs still queued.
            if (this.flag)
            {
                throw new Exception("當網路列隊下載器已開始時無法更改");
            }
            this.thread = new Thread(new ThreadStart(this.RunQueries));
            this.flag = true;
            this.thread.Start();
        }
    }
}
namespace GarriTor.Network
{
    using System;
    using System.IO;
    using System.Net;
    using GarriTor.Container;
    using GarriTor.Sdp;
    using GarriTor.Rtsp;
    public class TransportCompletionParameters
    {
        public ArraySegment<byte> Buffer;
        public DateTime ArrivalTime;
        public DateTime CreationTime = default(DateTime);
        
        public EndPoint RemoteEndpoint;

        internal sealed class ReceiveState
        {
            internal int Length;
            internal bool IsComplete;
            internal bool IsCancelled;
            internal int Offset;
        }
    }
    public class UdpTransportCompletionParameters : TransportCompletionParameters
    {
        public int BytesTransferred;
        public Mode Method;

        /// <summary>
        /// Sets only the mode and endpoint; BytesTransferred, Buffer and the times keep their
        /// default values.
        /// </summary>
        public UdpTransportCompletionParameters(Mode Method, EndPoint RemoteEndPoint)
        {
            this.Method = Method;
            base.RemoteEndpoint = RemoteEndPoint;
        }
    }
}
