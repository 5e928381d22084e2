/*
 * Pairs one track with a first-in, first-out queue of FragmentParser items.
 */
namespace Support {
    using System.Collections.Generic;
    using GarriTor;
    internal sealed class TrackQueue {
        public TrackInfo Track;

        public Queue<FragmentParser> Pending = new Queue<FragmentParser>();
    }
}
