/*
 * Holds the connection settings, byte and frame counters and the two events of a motion JPEG
 * source, and runs the derived class's WorkerTaskProc as a background task. Start makes a fresh
 * cancellation source and launches the worker, and Stop cancels that source. The worker watches
 * CancellationTokenSource.Token, raises NewFrame for each decoded picture and raises Stopped when
 * it ends. Both events are raised on thread-pool tasks, so handlers run off the worker and may run
 * on different threads. Handler lists are changed without locks, using compare-and-swap loops.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace GarriTor.MotionJpeg
{
    /// <summary>
    /// base object
    /// </summary>
    public abstract class HttpMotionJpegSource
    {
        /// <summary>
        /// Cancellation token for stopping the thread
        /// </summary>
        protected CancellationTokenSource CancellationTokenSource;
        /// <summary>
        /// Held while a NewFrame handler call runs, so at most one such call is in progress at a
        /// time; see OnNewFrame.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object eventLock;
        /// <summary>
        /// Guards Start and Stop so that checking workerTask and changing it happen together.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object lockObject;
        /// <summary>
        /// The worker task, or null before any Start and after Stop; a non-null value makes Start
        /// throw.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Task workerTask;
        /// <summary>
        /// Network Credential Field
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NetworkCredential networkCredentialField;

        /// <summary>
        /// Url Field
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string urlField;

        /// <summary>
        /// PictureBufferSize Field
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int pictureBufferSizeField;

        /// <summary>
        /// BytesReceived Field
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bytesReceivedField;

        /// <summary>
        /// FramesReceived Field
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int framesReceivedField;

        /// <summary>
        /// Event field holder
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<MJpegSourceStoppedEventArgs> stoppedEventField;

        /// <summary>
        /// Event field holder
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<MJpegSourceNewFrameEventArgs> newFrameEventField;
        /// <summary>
        /// Runs on a thread-pool task from Start. Stop only cancels CancellationTokenSource, so the
        /// implementation ends by watching that token.
        /// </summary>
        protected abstract Task WorkerTaskProc();

        #region Base class part

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="url">URL param</param>
        /// <param name="credentials">Credentials param</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected HttpMotionJpegSource(string url, NetworkCredential credentials) : this()
        {
            // The url-only constructor passes null here, and null is stored as it is.
            Credentials = credentials;
            urlField = url;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="url">URL param</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected HttpMotionJpegSource(string url) : this(url, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private HttpMotionJpegSource()
        {
            // The parameterless constructor runs first through this(), so the locks, token source
            // and buffer size are set before the url and credentials are stored.
            eventLock = new object();
            lockObject = new object();
            // Gives the token a valid value before any Start; Start replaces it with a new source
            // on each run.
            CancellationTokenSource = new CancellationTokenSource();
            DelegateInvocation.Invoke();
            // Size in bytes of the read buffer the worker allocates for each connection.
            PictureBufferSize = 64000;
        }

        /// <summary>
        /// Credentials property.
        /// </summary>
        protected NetworkCredential Credentials
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => networkCredentialField;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => networkCredentialField = value;
        }

        /// <summary>
        /// The URL set in the constructor
        /// </summary>
        public string Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => urlField;
        }

        /// <summary>
        /// PictureBufferSize property.
        /// </summary>
        protected int PictureBufferSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => pictureBufferSizeField;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => pictureBufferSizeField = value;
        }

        /// <summary>
        /// Total bytes read by the worker across all connections; only the derived class raises it,
        /// and neither Start nor Stop resets it.
        /// </summary>
        public int BytesReceived
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => bytesReceivedField;
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set => bytesReceivedField = value;
        }

        /// <summary>
        /// Counts every complete frame found, and it is raised before decoding, so pictures that
        /// fail to decode are counted too.
        /// </summary>
        public int FramesReceived
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => framesReceivedField;
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set => framesReceivedField = value;
        }

        /// <summary>
        /// Stopped event.
        /// </summary>
        /// <remarks>Notifies clients about what the video source has stopped sending video stream.</remarks>
        public virtual event EventHandler<MJpegSourceStoppedEventArgs> Stopped
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free add: the current list is read, a combined list is built, and
                // CompareExchange stores it only if the field still holds the list that was read.
                // If another thread changed the field in between, CompareExchange returns the
                // newer list and the loop repeats with it, so no handler is lost. For example, if
                // A reads [h1] and B then stores [h1,h2], A's exchange fails, returns [h1,h2], and
                // A retries and stores [h1,h2,h3].
                EventHandler<MJpegSourceStoppedEventArgs> stoppedEventHandler = stoppedEventField;
                EventHandler<MJpegSourceStoppedEventArgs> newStoppedEventHandler;
                do
                {
                    newStoppedEventHandler = stoppedEventHandler;
                    EventHandler<MJpegSourceStoppedEventArgs> value2 = (EventHandler<MJpegSourceStoppedEventArgs>)Delegate.Combine(newStoppedEventHandler, value);
                    stoppedEventHandler = Interlocked.CompareExchange(ref stoppedEventField, value2, newStoppedEventHandler);
                }
                while (stoppedEventHandler != newStoppedEventHandler);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Same loop as add, but with Delegate.Remove; removing a handler that is not in
                // the list leaves the list unchanged.
                EventHandler<MJpegSourceStoppedEventArgs> stoppedEventHandler = stoppedEventField;
                EventHandler<MJpegSourceStoppedEventArgs> newStoppedEventHandler;
                do
                {
                    newStoppedEventHandler = stoppedEventHandler;
                    EventHandler<MJpegSourceStoppedEventArgs> value2 = (EventHandler<MJpegSourceStoppedEventArgs>)Delegate.Remove(newStoppedEventHandler, value);
                    stoppedEventHandler = Interlocked.CompareExchange(ref stoppedEventField, value2, newStoppedEventHandler);
                }
                while (stoppedEventHandler != newStoppedEventHandler);
            }
        }


        /// <summary>
        /// New frame event.
        /// </summary>
        /// <remarks>Notifies clients about new available frame from video source.
        /// </remarks>
        public virtual event EventHandler<MJpegSourceNewFrameEventArgs> NewFrame
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Same compare-and-swap loop as for Stopped, applied to the NewFrame list.
                EventHandler<MJpegSourceNewFrameEventArgs> newFrameEventHandler = newFrameEventField;
                EventHandler<MJpegSourceNewFrameEventArgs> newStoppedEventHandler;
                do
                {
                    newStoppedEventHandler = newFrameEventHandler;
                    EventHandler<MJpegSourceNewFrameEventArgs> value2 = (EventHandler<MJpegSourceNewFrameEventArgs>)Delegate.Combine(newStoppedEventHandler, value);
                    newFrameEventHandler = Interlocked.CompareExchange(ref newFrameEventField, value2, newStoppedEventHandler);
                }
                while (newFrameEventHandler != newStoppedEventHandler);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler<MJpegSourceNewFrameEventArgs> newFrameEventHandler = newFrameEventField;
                EventHandler<MJpegSourceNewFrameEventArgs> newStoppedEventHandler;
                do
                {
                    newStoppedEventHandler = newFrameEventHandler;
                    EventHandler<MJpegSourceNewFrameEventArgs> value2 = (EventHandler<MJpegSourceNewFrameEventArgs>)Delegate.Remove(newStoppedEventHandler, value);
                    newFrameEventHandler = Interlocked.CompareExchange(ref newFrameEventField, value2, newStoppedEventHandler);
                }
                while (newFrameEventHandler != newStoppedEventHandler);
            }
        }

        /// <summary>
        /// Starts the thread that connects to the source
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Start()
        {
            lock (lockObject)
            {
                // Start throws while a worker is recorded, even if that worker has already ended
                // by itself, because only Stop clears workerTask.
                if (workerTask != null)
                {
                    const string ErrorMessage = "The source is already running";
                    throw (new Exception(ErrorMessage));
                }
                // A new source is needed for each run because a cancelled source stays cancelled,
                // and reusing the one from the last Stop would end the new worker at once.
                CancellationTokenSource = new CancellationTokenSource();
                workerTask = Task.Run(WorkerTaskProc, CancellationTokenSource.Token);
            }
        }

        /// <summary>
        /// Stops Worker thread
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Stop()
        {
            // The check outside the lock lets Stop return on an idle source without locking, and
            // the check is repeated inside because another thread may have stopped the source in
            // between.
            if (workerTask == null)
            {
                return;
            }
            lock (lockObject)
            {
                if (workerTask == null)
                {
                    return;
                }
                // Stop only signals cancellation and does not wait for the worker, so the Stopped
                // event and possibly a last frame can still arrive after it returns.
                CancellationTokenSource.Cancel();
                workerTask = null;
            }
        }


        /// <summary>
        /// Raise Stopped event.
        /// </summary>
        /// <param name="e">Event arguments</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnStopped(MJpegSourceStoppedEventArgs e)
        {
            // The Stopped handlers run on a thread-pool task, so OnStopped returns at once and the
            // worker's remaining cleanup does not wait for them.
            _ = Task.Run(() =>
            {
                stoppedEventField?.Invoke(this, e);
            });
        }

        /// <summary>
        /// Raise NewFrame event.
        /// </summary>
        /// <param name="e">Event arguments</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnNewFrame(MJpegSourceNewFrameEventArgs e)
        {
            _ = Task.Run(() =>
            {
                // TryEnter does not wait: if a handler call for an earlier frame is still running,
                // this frame is dropped without reaching any handler. Slow handlers therefore
                // lower the delivered frame rate instead of queuing frames.
                if (!Monitor.TryEnter(eventLock))
                {
                    return;
                }
                try
                {
                    // Copying the field to a local means the list invoked is the one read here,
                    // even if handlers are added or removed during the call.
                    EventHandler<MJpegSourceNewFrameEventArgs> handler = newFrameEventField;
                    handler?.Invoke(this, e);
                }
                finally
                {
                    Monitor.Exit(eventLock);
                }
            });
        }
        #endregion
    }
}
