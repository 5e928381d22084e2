using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace GarriTor.MotionJpeg
{
    // HttpMJpegServer-class
    public class HttpMJpegServer
    {
        // Private Fields
        // Our listener
        private readonly HttpListener listener;
        // Thread for our listener, so Forms can run on the worker thread.
        private Thread workerThread;
        // Controls our running state
        private bool isRunning;
        // Stores our Picture queue, per client.

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly Dictionary<string, Queue<MediaBuffer<byte>>> privateQueue;

        #region Auto-Properties
        // Our counter for how many clients we have connected
        public int ConnectedClients { get; set; }
        // Our boundary we have defined for our HttpMJpegServer
        public string Boundary { get; set; }
        #endregion

        #region Events
        /// <summary>
        /// Raised on the callback thread for each new client before any frame is sent; setting
        /// cancelRequest to true closes the response and drops that client's queue.
        /// </summary>
        public event InitalRequestEventHandler OnInitialRequest;
        public delegate void InitalRequestEventHandler(object sender, HttpListenerContext context, HttpListenerRequest request, HttpListenerResponse response, string guid, ref bool cancelRequest);

        /// <summary>
        /// Raised inside the queue lock, so a handler that blocks here holds up every enqueue and
        /// dequeue.
        /// </summary>
        public event AddContextEventHandler OnAddContext;
        public delegate void AddContextEventHandler(object sender, string guid);

        /// <summary>
        /// Raised inside the queue lock and only when the guid was still present, so it fires at
        /// most once per client.
        /// </summary>
        public event RemoveContextEventHandler OnRemoveContext;
        public delegate void RemoveContextEventHandler(object sender, string guid);
        #endregion

        // HttpMJpegServer that takes in a string[]
        public HttpMJpegServer(string[] prefixes)
        {
            // Initialize our dictionary
            privateQueue = new Dictionary<string, Queue<MediaBuffer<byte>>>();
            // Create a new HttpMJpegServer
            listener = new HttpListener();
            // Add prefixes to for our HttpListener
            foreach (string s in prefixes)
                listener.Prefixes.Add(s);

            // Both constructors route through here so the counter and default boundary are set the
            // same way.
            DefaultInit();
		}

        // Public function to allow you to pass in your own listener with built in url's.
        public HttpMJpegServer(HttpListener listener)
        {
            // Initialize our dictionary
            privateQueue = new Dictionary<string, Queue<MediaBuffer<byte>>>();
            // Set our HttpListener
            this.listener = listener;
            // Do our initialization
            DefaultInit();
        }

        // Our default settings that are applied on each construction.
        private void DefaultInit()
        {
            // DelegateInvocation.Invoke runs at every construction, before the defaults below are
            // applied.
            DelegateInvocation.Invoke();
            // Set our connected clients number
            ConnectedClients = 0;
            // Set our default boundary
            Boundary = "MJPEG_SERVER";
        }

        // Our public Start/Stop methods
        public void Start()
        {
            // The listener must be started before the worker thread calls BeginGetContext, which
            // throws on a listener that is not listening.
            listener.Start();
            // Set a name on the thread for cross-threaded debugging.
            workerThread = new Thread(WorkerThreadProc) { Name = "WorkerThreadProc" };
            // Set before the thread starts so the loop in WorkerThreadProc does not exit on its
            // first check.
            isRunning = true;
            // Start the thread
            workerThread.Start();
        }

        /// <summary>
        /// Calling Stop before Start throws, because workerThread is still null.
        /// </summary>
        public void Stop()
        {
            // Cleared first so both the accept loop and every client write loop end; Abort then
            // releases the pending wait.
            isRunning = false;
            // Abort drops all pending and open connections, so client loops blocked in a write
            // fail and remove their own contexts.
            listener.Abort();
            // Wait for thread to die
            workerThread.Join();
        }

        // The working thread Proc
        private void WorkerThreadProc()
        {
            // Only one BeginGetContext is pending at a time; the next is posted once the wait
            // handle signals that a request arrived.
            while (this.isRunning)
            {
                // Setup our listener callback
                var result = listener.BeginGetContext(ListenerCallbackProc, this);
                // Wait until the next client request has arrived.
                result.AsyncWaitHandle.WaitOne();
            }
        }

        // Our callback procedure that is static
        private static void ListenerCallbackProc(IAsyncResult result)
        {
            // This is callback, so we recast the result.AsyncState as a HttpMJpegserver
            // then call our private callback.
            ((HttpMJpegServer)result.AsyncState).ListenerCallback(result);
        }

        // Our private callback for all calls to our listener
        private void ListenerCallback(IAsyncResult result)
        {
            // If listener isn't listening, then return
            if (!listener.IsListening)
            {
                // After Abort the callback still fires for the pending request; no context has
                // been added yet at this point.
                return;
            }

            // Create a guid for the client connecting, this makes us have multiple queue's
            string guid = Guid.NewGuid().ToString();
            // Add a context for the client
            AddContext(guid);

            // Create a context object
            HttpListenerContext httpListenerContext = null;

            // The guid's queue already exists and collects frames from here on, so every failure
            // path below must call RemoveContext.
            try
            {
                // Get our context object.
                httpListenerContext = listener.EndGetContext(result);
            }
            catch (Exception)
            {
                // EndGetContext throws once the listener has been aborted or the request has
                // failed.
                RemoveContext(guid);
                return;
            }

            // Get our request and response objects from context.
            var request = httpListenerContext.Request;
            // Each accepted client keeps this callback thread busy for its whole connection,
            // writing frames until it fails or the server stops.
            var response = httpListenerContext.Response;

            // Set our HTTP headers we are going to use.
            response.ContentType = "multipart/x-mixed-replace; boundary=" + Boundary;

            //Boolean var for authentication
            var cancelRequest = false;
            // The boundary header is already set, so a handler can still change headers or the
            // status before anything is written.
            if (OnInitialRequest != null)
            {
                // cancelRequest is passed by reference so the handler can turn the client away.
                OnInitialRequest(this, httpListenerContext, request, response, guid, ref cancelRequest );
            }
            // If we are supposed to cancel then break out of this method.
            if (cancelRequest)
            {
                // Closing the output stream ends the response without any frame being written.
                response.OutputStream.Close();
                // Frames enqueued while the handler ran are dropped together with the queue.
                RemoveContext(guid);
                return;
            }

            // While we are connected, send new images to client.
            while (isRunning)
            {
                // Check to see if our queue doesn't have anything in it yet
                // This is a must to have becuase we use a seperate queue for
                // each client.
                if (ContextQueueCount(guid) == 0)
                {
                    // Thread sleep to avoid a complete bottleneck
                    Thread.Sleep(5);
                    // Return and start loop over from begining.
                    continue;
                }

                // Get the picture in our queue
                MediaBuffer<byte> pic = DequeueFromContext(guid);
                
                // A write to a disconnected client throws, which is the only way a client's loop
                // ends while the server keeps running.
                try
                {
                    // Write our picture
                    if (pic != null)
                        response.OutputStream.Write(pic.Buffer.Array, pic.Buffer.Offset, pic.Buffer.Count);
                }
                catch (Exception)
                {
                    // Remaining queued frames are discarded and ConnectedClients goes down once.
                    RemoveContext(guid);
                    return;
                }
            }
            // Remove the context from our queue
            RemoveContext(guid);
        }

        // This sets up our picture to go on our queue
        public MediaBuffer<byte> PrepareEnqueue(Stream stream)
        {
            // A null stream yields null, and Enqueue then sends nothing.
            if (stream == null)
            {
                // Callers must check for null before enqueueing this result.
                return null;
            }

            // Create a memory stream for the whole frame
            MemoryStream file = new MemoryStream();

            // Prepare our boiler plate header for each picture

            // Below is a standard frame.
            //--123456789000000000000987654321
            //Content-Type: image/jpeg
            //Content-Length: 12345

            //<JPEG DATA>
            //--123456789000000000000987654321

            string header = string.Format("--{0}\r\nContent-Type: image/jpeg\r\nContent-Length: {1}\r\n\r\n", Boundary, stream.Length);

            // Convert header into byte[]
            byte[] headerByte = ToByteArray(header);

            // Write to our file
            file.Write(headerByte, 0, headerByte.Length);

            // Seek the begining of our stream.
            stream.Position = 0;

            // Create our performance packet
            var buffer = new byte[5000];

            // Write to our file from our stream
            while (true)
            {
                // Generic read buffer stream, buffer.length is our packet len.
                var len = stream.Read(buffer, 0, buffer.Length);

                // Break on zero length
                if (len <= 0)
                {
                    // Read returns zero only at the end of the stream, so the whole stream from
                    // position 0 is copied.
                    break;
                }

                // Write one chunk at a time, then repeat untill we have written entire stream.
                file.Write(buffer, 0, len);
            }
            
            // Add a boundary to indicate end of picture
            file.Write(ToByteArray("\r\n"), 0, 2);

            // GetBuffer returns the backing array, which may be longer than the data; the count is
            // bounded by Position. For a 1000-byte image with a 70-byte header the count is 1072.
            return new MediaBuffer<byte>(file.GetBuffer(), 0, (int)file.Position);
        }

        // Enqueue our picture
        public void Enqueue(Stream stream)
        {
            // The same MediaBuffer instance is shared by every client queue, so it must not be
            // changed after enqueueing.
            var b = PrepareEnqueue(stream);

            // Only clients connected at this moment receive the frame; later clients start with
            // the next one.
            if (b != null)
                EnqueueToAllContexts(b);
        }
        // Convert string to byte[]
        private byte[] ToByteArray(string str)
        {
            // ASCII is enough for the header, since only the boundary can carry text other than
            // digits and fixed words.
            return Encoding.ASCII.GetBytes(str);
        }

        #region Queue
        // Creates a new private queue for the new client
        public void AddContext(string guid)
        {
            // Lock down privateQueue so it doesn't cause conflicts.
            lock (privateQueue)
            {
                // Add a new context
                privateQueue.Add(guid, new Queue<MediaBuffer<byte>>());
                // Increment our connected client's number
                ConnectedClients++;
                // Call our add context event listener
                if (OnAddContext != null)
                {
                    // Fires while the lock is held; AddContext throws if the guid already exists.
                    OnAddContext(this, guid);
                }
            }
        }

        // This removes a context from the queue
        public void RemoveContext(string guid)
        {
            // Lock down privateQueue so we don't have any conflicts
            lock (privateQueue)
            {
                // Check to see if privateQueue contains the key we are looking for.
                if (privateQueue.ContainsKey(guid))
                {
                    // Clear all the pictures in our queue for the matching key
                    privateQueue[guid].Clear();
                    // Remove the key and entry
                    privateQueue.Remove(guid);
                    // Decrement our connected clients counter
                    ConnectedClients--;

                    // Call our event delegate for remove context event handlers
                    if (OnRemoveContext != null)
                    {
                        // Fires while the lock is held, after the entry has been removed.
                        OnRemoveContext(this, guid);
                    } // EO OnRemoveContext not null
                } // EO privateQueue contains guid key
            } // EO privateQueue
        } // EO RemoveContext


        // This enqueues our picture onto all clients queue concurrently
        public void EnqueueToAllContexts(MediaBuffer<byte> pic)
        {
            // Lock down so that we don't have any synchronization issues with
            // the queue.
            lock (privateQueue)
            {
                // Add picture to list of every client's queue
                foreach(var q in privateQueue.Values)
                    q.Enqueue(pic);
            } // EO privateQueue
        }

        // This dequeues our picture from our specific clients queue
        public MediaBuffer<byte> DequeueFromContext(string guid)
        {
            // Lock down our privateQueue so that there is no synchronization issues.
            lock (privateQueue)
            {
                // Check to make sure the key exists
                if (privateQueue.ContainsKey(guid))
                {
                    // Dequeue our picture from our speficied queue
                    return privateQueue[guid].Dequeue();
                } // EO ContainsKey
            } // EO privateQueue
            // Return if there is no client in the queue.
            return null;
        }

        // This gets a specific count of our queue based upon the input GUID
        public int ContextQueueCount(string guid)
        {
            // Lock down our privateQueue so that there are no synchronization conflicts
            lock (privateQueue)
            {
                // Make sure that the queue contains the guid key, otherwise
                // an exception will be thrown.
                if (privateQueue.ContainsKey(guid))
                {
                    // Return the specific guid key queue's count property
                    return privateQueue[guid].Count;
                }
            } // EO privateQueue
            // It will always return zero if the guid key is not inside of our privateQueue
            return 0;
        }
        #endregion

    } // EO HttpMJpegServer
} // EO GarriTor.MotionJpeg
