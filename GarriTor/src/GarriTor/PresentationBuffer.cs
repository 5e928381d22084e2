/*
 * Reorders frames by start time before passing them on. AddFrame stores each incoming frame in a
 * locked list. Whenever that list holds at least CurrentReorderDelay frames, AddFrame moves the
 * earliest one into OutputQueue, which consumers read on their own. The delay starts at zero, so
 * frames pass straight through until one arrives with an earlier start time than the frame before
 * it. From then on frames are held back. Clear resets this state and empties the queue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace GarriTor
{
    [System.Diagnostics.DebuggerDisplay("Count {Count}, CurrentReorderDelay {CurrentReorderDelay}")]
    public class PresentationBuffer
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly List<MediaBuffer<byte>> _presentationBuffer;

        // store in a separate collection. Otherwise we will screw up the live buffer
        public readonly BlockingCollection<MediaBuffer<byte>> OutputQueue;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TimeSpan _previousTimestamp;

        public PresentationBuffer()
        {
            _presentationBuffer = new List<MediaBuffer<byte>>();
            OutputQueue = new BlockingCollection<MediaBuffer<byte>>();
            _previousTimestamp = TimeSpan.Zero;
            MaximumReorderDelay = 16;
            CurrentReorderDelay = 0;
        }

        /// <summary>
        /// The chained constructor first creates an unbounded queue, and this one replaces it with
        /// a bounded one. With a bound, OutputQueue.Add blocks while the queue is full, and it does
        /// so while holding the list lock.
        /// </summary>
        public PresentationBuffer(int maximumOutputQueueLength)
            : this()
        {
            OutputQueue = new BlockingCollection<MediaBuffer<byte>>(maximumOutputQueueLength);
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int _maximumReorderDelay = 0;
        /// <summary>
        /// This value takes effect only when the next out-of-order frame copies it into
        /// CurrentReorderDelay.
        /// </summary>
        public int MaximumReorderDelay { get { return _maximumReorderDelay; } set { _maximumReorderDelay = value; } }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _currentReorderDelay = 0;
        public int CurrentReorderDelay { get { return _currentReorderDelay; } set { _currentReorderDelay = value; } }

        public int Count
        {
            get
            {
                lock (_presentationBuffer)
                {
                    return _presentationBuffer.Count;
                }
            }
        }

        public CodecOperationStatus AddFrame(MediaBuffer<byte> pictureMediaBuffer, CancellationToken cancellationToken)
        {
            var frameAdded = false;
            lock (_presentationBuffer)
            {
                if (pictureMediaBuffer != null)
                {
                    _presentationBuffer.Add(pictureMediaBuffer);
                    frameAdded = true;

                    // An earlier start time means frames are arriving out of order. The delay then
                    // switches on and stays on until Clear resets it.
                    if (pictureMediaBuffer.StartTime < _previousTimestamp)
                    {
                        CurrentReorderDelay = MaximumReorderDelay;
                    }

                    _previousTimestamp = pictureMediaBuffer.StartTime;
                }

                // This runs for a null frame too. In that case one frame is emitted only if the
                // list already holds at least CurrentReorderDelay entries, and Pending is
                // returned.
                var nextFrame = GetNextFrame();
                try
                {
                    if (nextFrame != null)
                    {
                        OutputQueue.Add(nextFrame, cancellationToken);
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation while waiting for queue space returns Failed, even when the
                    // incoming frame was stored.
                    return CodecOperationStatus.Failed;
                }
                return frameAdded ? CodecOperationStatus.Success : CodecOperationStatus.Pending;
            }
        }

        public CodecOperationStatus AddFrame(MediaBuffer<byte> pictureMediaBuffer)
        {
            return AddFrame(pictureMediaBuffer, CancellationToken.None);
        }

        private MediaBuffer<byte> GetNextFrame()
        {
            // AddFrame already holds this lock when it calls here. The same thread can enter it
            // again.
            lock (_presentationBuffer)
            {
                // Take the default maximum of 16. Once reordering has switched on, nothing is
                // emitted until 16 frames are held. After that, each AddFrame emits one, so 15
                // stay buffered.
                if (_presentationBuffer.Count < CurrentReorderDelay || _presentationBuffer.Count == 0)
                {
                    return null;
                }

                // The whole list is sorted on every call to find the earliest start time. Because
                // OrderBy is stable, ties go to the frame that arrived first.
                var nextFrame = _presentationBuffer.OrderBy(p => p.StartTime).FirstOrDefault();

                if (nextFrame != null)
                {
                    _presentationBuffer.Remove(nextFrame);
                }

                return nextFrame;
            }
        }

        public void Clear()
        {
            lock (_presentationBuffer)
            {
                // Resetting the timestamp and delay means the next frame passes straight through
                // again.
                _previousTimestamp = TimeSpan.Zero;
                CurrentReorderDelay = 0;
                _presentationBuffer.Clear();
            }

            // clean up the output queue
            while (OutputQueue.Count > 0)
            {
                // Removed frames are discarded. TryTake does not wait, so the loop ends once the
                // count reaches zero.
                MediaBuffer<byte> removed;
                OutputQueue.TryTake(out removed);
            }
        }
    }
}
