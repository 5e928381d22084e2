/*
 * Pairs a first-in-first-out queue of FLV tags with the track it was built for. Tags come out in
 * the order they were enqueued.
 */
using GarriTor;
using GarriTor.Container;
using System.Collections.Generic;

namespace Support
{
    internal sealed class FlvTagQueue
    {
        private Queue<FLVTag> tags;
        /// <summary>
        /// Public and reassignable; the constructor stores whatever track it is given without
        /// checking it.
        /// </summary>
        public TrackInfo Track;

        public FlvTagQueue(TrackInfo trackInfo)
        {
            this.Track = trackInfo;
            this.tags = new Queue<FLVTag>();
        }

        /// <summary>
        /// Frame track deconstruct
        /// </summary>
        ~FlvTagQueue()
        {
            this.tags.Clear();
        }

        /// <summary>
        /// Incercue o valoare in coada
        /// </summary>
        public void Enqueue(FLVTag FLVTag)
        {
            this.tags.Enqueue(FLVTag);
        }

        /// <summary>
        /// Preia o valoare din coada.
        /// </summary>
        public FLVTag Dequeue()
        {
            while (true)
            {
                // An empty queue yields null rather than an exception, so callers must null-check
                // the result.
                if (this.tags.Count == 0)
                {
                    return null;
                }
                return this.tags.Dequeue();
            }
        }
        
    }
}
