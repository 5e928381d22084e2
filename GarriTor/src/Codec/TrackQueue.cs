/*
 * Pairs a FIFO queue of pending BlockGroup2 frames with a TrackInfo that starts as null. It nests
 * a holder that groups a source stream, a worker thread, a semaphore and a queue of URIs.
 */
namespace Codec
{
    using GarriTor;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    internal sealed class TrackQueue
    {
        public System.Collections.Generic.Queue<BlockGroup2> PendingFrames = new System.Collections.Generic.Queue<BlockGroup2>();
        public GarriTor.TrackInfo Track = null;

        internal sealed class WorkerState
        {
            internal GarriTor.InjectableStream Source;
            internal System.Threading.Thread Worker;
            internal System.Threading.Semaphore Gate;
            internal System.Collections.Generic.Queue<System.Uri> PendingUris;
        }
    }
}
