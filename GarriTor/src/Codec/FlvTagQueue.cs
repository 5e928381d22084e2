/*
 * Holds a first-in, first-out backlog of FLV tags for one track: Enqueue adds at the back and
 * NextTag removes from the front.
 */
using System.Collections.Generic;
using GarriTor.Container;

namespace Codec
{
    internal sealed class FlvTagQueue
    {
        public GarriTor.TrackInfo Track;
        private Queue<FLVTag> tags;
        public FlvTagQueue(GarriTor.TrackInfo tr)
        {
            Track = tr;
            tags = new Queue<FLVTag>();
        }
        ~FlvTagQueue()
        {
            tags.Clear();
        }
        public void Enqueue(FLVTag tag)
        {
            tags.Enqueue(tag);
        }
        public FLVTag NextTag()
        {
            // Returns null on an empty queue instead of letting Queue.Dequeue throw.
            if (tags.Count == 0) return null;
            return tags.Dequeue();
        }
    }
}
