namespace GarriTor.Container
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;

    /// <summary>
    /// Frame returned by the time-aligned reader together with the track it belongs to.
    /// </summary>
    public sealed class TimeAlignedReaderBuffer
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private MediaBuffer<byte> buffer;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private TrackInfo track;

        public MediaBuffer<byte> Buffer
        {
            get { return buffer; }
            set { buffer = value; }
        }

        public TrackInfo Track
        {
            get { return track; }
            set { track = value; }
        }
    }

    /// <summary>
    /// Reads several media tracks simultaneously yielding the earliest frame out of them.
    /// </summary>
    public class TimeAlignedReader
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly Dictionary<TrackInfo, Queue<MediaBuffer<byte>>> dict;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly IReader reader;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private List<TrackInfo> tracks;

        /// <summary>
        /// Constructs time-aligned multiplexed reader. 
        /// </summary>
        /// <param name="reader">Underlying multiplexed reader that will read frames fo all the tracks.</param>
        /// <param name="tracks">Media tracks to be time-aligned. I.e. GetNextFrame() will return the earliest frame across all specified tracks.</param>
        public TimeAlignedReader(IReader reader, IEnumerable<TrackInfo> tracks) 
        {
            // Each track has its own queue holding at most one frame that has been read but not
            // yet delivered, so it can be compared against the other tracks.
            dict = new Dictionary<TrackInfo, Queue<MediaBuffer<byte>>>();
            this.reader = reader;
            Tracks = new List<TrackInfo>();
            foreach (var track in tracks)
            {
                // Null entries are dropped because a null key cannot go into the dictionary.
                if (track != null)
                {
                    dict[track] = new Queue<MediaBuffer<byte>>();
                    Tracks.Add(track);
                }
            }
        }

        /// <summary>
        /// Tracks from which the next frame is returned.
        /// </summary>
        public List<TrackInfo> Tracks
        {
            get { return tracks; }
            set { tracks = value; }
        }

        /// <summary>
        /// Clear all internal data of the reader.
        /// </summary>
        public void Clear()
        {
            foreach (var pair in dict)
            {
                pair.Value.Clear();
            }
            // After this, GetNextFrame returns null because no tracks remain. The Tracks list is
            // not changed.
            dict.Clear();
        }

        /// <summary>
        /// Sets current position for all tracks.
        /// </summary>
        /// <param name="position">Position to set for all tracks.</param>
        /// <returns>The earliest position of tracks set. Might not be the precise position set.</returns>
        public TimeSpan Seek(TimeSpan position)
        {
            // Every queued frame belongs to the old position, so all of them are discarded after
            // the seek.
            reader.Position = position;
            foreach (var pair in dict)
            {
                pair.Value.Clear();
            }
            // Returns the position the reader actually landed on, which may differ from the
            // request because of alignment.
            return reader.Position;
        }

        /// <summary>
        /// Gets the earliest frame across all tracks. There is no guarantee frames of a single track are chronological.
        /// I.e. start time of returned frame might even be bigger than that of the following frame.
        /// </summary>
        public TimeAlignedReaderBuffer GetNextFrame()
        {
            var init = true;
            var minTs = TimeSpan.Zero;
            TrackInfo minTsTrack = null;
            // Get the frame that has the smallest timespan
            foreach (var pair in dict)
            {
                // A new frame is read only for a track with an empty queue, so a frame that lost
                // the comparison earlier is kept for the next call.
                if (pair.Value.Count == 0)
                {
                    var nextFrame = reader.GetNextFrame(pair.Key);
                    if (nextFrame == null)
                    {
                        // A track that returns no frame is left out of this round but is asked
                        // again on later calls.
                        continue; // no frame from particular stream
                    }
                    pair.Value.Enqueue(nextFrame);
                }
                if (init)
                {
                    minTs = pair.Value.Peek().StartTime;
                    minTsTrack = pair.Key;
                    init = false;
                }
                else
                {
                    // The strict comparison means that on equal start times the track visited
                    // first in the dictionary wins.
                    if (pair.Value.Peek().StartTime < minTs)
                    {
                        minTs = pair.Value.Peek().StartTime;
                        minTsTrack = pair.Key;
                    }
                }
            }
            if (minTsTrack != null)
            {
                return new TimeAlignedReaderBuffer()
                {
                    Track = minTsTrack,
                    Buffer = dict[minTsTrack].Dequeue()
                }; 
            }
            // Null means no track produced a frame.
            return null;
        }
    }
}
