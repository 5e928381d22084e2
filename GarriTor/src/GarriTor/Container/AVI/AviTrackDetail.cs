/*
 * Holds the read state of one AVI stream and turns its RIFF movie chunks into timed
 * MediaBuffer<byte> objects. There are two read paths. GetNextMediaBuffer drains chunks queued by
 * AddMovieChunk and works out times from the frame counter and the stream header's frame duration.
 * GetNextMediaBufferByIndex walks the flattened index entries and asks the movie list for each
 * chunk. Both paths share CurrentFrameNumber, which Seek moves to an index entry's frame number
 * after emptying the queue. The index array is copied from IndexAggregate on first indexed use, so
 * the index must be filled before the first indexed read or seek.
 */
namespace GarriTor.Container.AVI
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    using GarriTor.Helpers;

    /// <summary>
    /// Keeps some extra data about a AVI track.
    /// </summary>
    internal class AviTrackDetail
    {
        #region Fields

        /// <summary>
        /// Main header list; the HasIndex flag in its AviHeader decides whether GetNextMediaBuffer
        /// looks up key-frame flags in the idx1 list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly RiffHeaderList hdrl;

        /// <summary>
        /// Copy of IndexAggregate.IndexEntries made once by EnsureIndex and addressed by
        /// CurrentFrameNumber, one entry per frame.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private IAviIndexEntry[] indexArray;

        /// <summary>
        /// Set by GetNextMediaBufferByIndex to the end time of the buffer it last returned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan lastEndTime = TimeSpan.Zero;

        /// <summary>
        /// Last chunk returned by the index path, reused when an index entry has zero size.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RiffMovieChunk previousChunk;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AviIndexAggregate indexAggregate;

        /// <summary>
        /// Zero-based frame counter; each returned buffer advances it by one, and Seek sets it
        /// directly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long currentFrameNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly TrackInfo trackInfo;

        /// <summary>
        /// FIFO of chunks filled by AddMovieChunk, consumed by GetNextMediaBuffer and emptied by
        /// Seek.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Queue<RiffMovieChunk> mediaBuffers = new Queue<RiffMovieChunk>();

        /// <summary>
        /// The <see cref="RiffStreamList"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly RiffStreamList riffStreamList;

        /// <summary>
        /// Starts as Ok and becomes StreamEnd once the index path reads past the last entry.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TrackStatus trackStatus;

        /// <summary>
        /// Start time of the last buffer from the index path, or the time Seek settled on.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan currentPosition = TimeSpan.Zero;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isVbrTrack;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Starts with an empty AviIndexAggregate. Index data must be added before the first
        /// indexed read or seek, because EnsureIndex copies the entries at that point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AviTrackDetail(RiffHeaderList hdrl, TrackInfo trackInfo, RiffStreamList riffStreamList)
        {
            this.hdrl = hdrl;
            this.IndexAggregate = new AviIndexAggregate();
            this.trackInfo = trackInfo;
            this.riffStreamList = riffStreamList;
            this.TrackStatus = TrackStatus.Ok;
            this.IsVbrTrack = false;
        }

        #endregion

        #region Public Properties

        public AviIndexAggregate IndexAggregate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.indexAggregate;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.indexAggregate = value;
            }
        }

        /// <summary>
        /// Only the two read methods and Seek change this, through the private setter.
        /// </summary>
        public long CurrentFrameNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.currentFrameNumber;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.currentFrameNumber = value;
            }
        }

        public TrackInfo TrackInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.trackInfo;
            }
        }

        private Queue<RiffMovieChunk> MediaBuffers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.mediaBuffers;
            }
        }

        public RiffStreamList RiffStreamList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.riffStreamList;
            }
        }

        public TrackStatus TrackStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.trackStatus;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.trackStatus = value;
            }
        }

        /// <summary>
        /// Callers should check this before GetNextMediaBuffer, because Queue.Dequeue throws
        /// InvalidOperationException when the queue is empty.
        /// </summary>
        public bool HasMediaBuffers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.MediaBuffers.Any();
            }
        }

        /// <summary>
        /// Only the index path and Seek update this; GetNextMediaBuffer leaves it unchanged.
        /// </summary>
        public TimeSpan CurrentPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.currentPosition;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.currentPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this track has a variable bit rate.
        /// </summary>
        public bool IsVbrTrack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isVbrTrack;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isVbrTrack = value;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Adds the specified movie chunk to the internal queue.
        /// </summary>
        /// <param name="buffer">A <see cref="RiffMovieChunk"/>.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddMovieChunk(RiffMovieChunk buffer)
        {
            this.MediaBuffers.Enqueue(buffer);
        }

        /// <summary>
        /// Return the next <see cref="RiffMovieChunk"/>.
        /// </summary>
        /// <returns>A <see cref="MediaBuffer{Byte}"/>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MediaBuffer<byte> GetNextMediaBuffer()
        {
            // Takes chunks in arrival order; throws if nothing was queued.
            var chunk = this.MediaBuffers.Dequeue();
            var mediaBuffer = new MediaBuffer<byte>(chunk.Payload);

            // The key-frame lookup runs only when the main header has the HasIndex flag and an
            // idx1 list is loaded. Otherwise IsKeyFrame keeps the MediaBuffer default.
            if (this.hdrl.AviHeader.DwFlags.HasFlag(AviHeaderFlags.HasIndex) && this.IndexAggregate.RiffIndex1List != null)
            {
                // Matches on the chunk's FourCC and the current frame counter, scanning the idx1
                // list linearly on each call.
                var indexChunk = this.IndexAggregate.RiffIndex1List.Chunks.FirstOrDefault(
                    ci => ci.ChunkId.Value == chunk.FourCc.Value && ci.FrameNumber == this.CurrentFrameNumber);
                if (indexChunk != null)
                {
                    mediaBuffer.IsKeyFrame = indexChunk.Flags.HasFlag(RiffIndex1Flags.KeyFrame);
                }
            }

            // Start time is frame number times frame duration. With 40 ms frames, frame 25 gives
            // 25 × 0.04 = 1.0 s, and the next line sets the end to 1.04 s.
            mediaBuffer.StartTime = (this.CurrentFrameNumber * this.RiffStreamList.AviStreamHeader.FrameDuration.TotalSeconds).SecondsToTimeSpanAccurate();
            mediaBuffer.EndTime = mediaBuffer.StartTime + this.RiffStreamList.AviStreamHeader.FrameDuration;
            // The counter advances after the times are computed, so the first buffer starts at
            // zero.
            this.CurrentFrameNumber++;
            return mediaBuffer;
        }

        /// <summary>
        /// Returns the next <see cref="RiffMovieChunk"/> using <see cref="RiffIndexList"/> or <see cref="RiffIndex1List"/>.
        /// </summary>
        /// <param name="moviList">A <see cref="RiffMovieList"/>.</param>
        /// <returns>A <see cref="MediaBuffer{Byte}"/>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MediaBuffer<byte> GetNextMediaBufferByIndex(RiffMovieList moviList)
        {
            // Index data is needed before CurrentFrameNumber can address indexArray.
            this.EnsureIndex();

            // reaching the end
            if (this.CurrentFrameNumber > this.indexArray.Length - 1)
            {
                // With 100 entries, frame numbers 0 to 99 are valid, so frame 100 marks the end of
                // the stream and returns null.
                this.TrackStatus = TrackStatus.StreamEnd;
                return null;
            }

            // An entry that is not an AviStandardIndexEntry returns null without advancing the
            // counter, so the next call stops at the same entry again.
            var index = this.indexArray[this.CurrentFrameNumber] as AviStandardIndexEntry;
            if (index == null)
            {
                return null;
            }

            RiffMovieChunk chunk = null;
            // A zero-size entry repeats the previous frame. The earlier chunk is reused, with its
            // payload segment widened back to cover the whole array.
            if (index.DwSize > 0)
            {
                chunk = moviList.GetNextChunkFromIndex(index);
            }
            else
            {
                chunk = this.previousChunk;
                chunk.Payload.Count = chunk.Payload.Array.Length;
                chunk.Payload.Offset = 0;
            }

            // Remembered so a following zero-size entry can repeat it.
            this.previousChunk = chunk;

            // Times and the key-frame flag come straight from the index entry rather than from
            // frame-duration arithmetic.
            var mediaBuffer = new MediaBuffer<byte>(chunk.Payload)
            {
                StartTime = index.Timestamp,
                EndTime = index.Timestamp + index.Duration,
                IsKeyFrame = index.IsKeyFrame
            };

            this.CurrentFrameNumber++;
            this.lastEndTime = mediaBuffer.EndTime;
            this.CurrentPosition = mediaBuffer.StartTime;
            return mediaBuffer;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies the entries only once, so entries added to IndexAggregate later do not reach
        /// indexArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnsureIndex()
        {
            if (this.indexArray == null)
            {
                this.indexArray = this.IndexAggregate.IndexEntries.ToArray();
            }
        }

        /// <summary>
        /// Seek to a specific <see cref="TimeSpan"/>.
        /// </summary>
        /// <param name="position">A <see cref="TimeSpan"/> value.</param>
        /// <returns>A <see cref="TimeSpan"/> representing the corrected position.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeSpan Seek(TimeSpan position)
        {
            this.EnsureIndex();
            // Drops queued chunks so no data from the old position is returned after the seek.
            this.MediaBuffers.Clear();
            // Finds the first entry whose timestamp is at or after the requested position. The
            // cast expects every entry to be an AviStandardIndexEntry.
            var entry = this.IndexAggregate.IndexEntries.FirstOrDefault(i => ((AviStandardIndexEntry)i).Timestamp >= position) as AviStandardIndexEntry;
            // If no entry lies at or after the position, for example a seek past the end or an
            // empty index, playback rewinds to frame 0 and reports zero.
            if (entry == null)
            {
                position = TimeSpan.Zero;
                this.CurrentFrameNumber = 0;
                return TimeSpan.Zero;
            }

            // check if this is a key frame and no frame 0
            if (entry.FrameNumber > 0 && !entry.IsKeyFrame)
            {
                // get prev i-frame
                var prevIFrame = this.IndexAggregate.IndexEntries.LastOrDefault(
                    i => ((AviStandardIndexEntry)i).FrameNumber < entry.FrameNumber && ((AviStandardIndexEntry)i).IsKeyFrame) as AviStandardIndexEntry;

                if (prevIFrame != null)
                {
                    // Steps back to the previous key frame only if it is less than 5 seconds
                    // before the target. For a target at 12.0 s, a key frame at 9.5 s (2.5 s gap)
                    // is used, but one at 4.0 s (8 s gap) is not, and the non-key frame at 12.0 s
                    // is kept.
                    if ((entry.Timestamp - prevIFrame.Timestamp).TotalSeconds < 5)
                    {
                        entry = prevIFrame;
                    }
                }
            }

            // The returned position is the chosen entry's timestamp. It can be later than
            // requested when no entry matches exactly, or earlier when the seek snapped back to a
            // key frame.
            this.CurrentFrameNumber = entry.FrameNumber;
            this.CurrentPosition = entry.Timestamp;
            return this.CurrentPosition;
        }

        #endregion
    }
}
