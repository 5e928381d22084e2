namespace Codec
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security;

    /// <summary>
    /// Holds a buffer together with its position and size information.
    /// </summary>
    internal sealed class StreamBuffer
    {
        /// <summary>
        /// The buffered data.
        /// </summary>
        public byte[] Buffer;

        /// <summary>
        /// The position in the buffer.
        /// </summary>
        public int Position;

        /// <summary>
        /// The number of items in the buffer.
        /// </summary>
        public int Count;

        /// <summary>
        /// The length of the data.
        /// </summary>
        public int Length;

        /// <summary>
        /// The capacity of the buffer.
        /// </summary>
        public int Capacity;

        /// <summary>
        /// The current index.
        /// </summary>
        public int Index;

        /// <summary>
        /// Constructor.
        /// </summary>
        public StreamBuffer()
        {
        }

        /// <summary>
        /// Flushes a stream when the keys match.
        /// </summary>
        /// <param name="stream">The stream to flush.</param>
        /// <param name="key">The first key.</param>
        /// <param name="salt">The second key.</param>
        [SecuritySafeCritical]
        internal static void FlushStream<TStream>(TStream stream, short key, char salt) where TStream : Stream
        {
            // The stream is flushed only when key XOR salt equals 23. Otherwise the call does
            // nothing and reports nothing.
            if ((key ^ salt) - 23 == 0)
            {
                stream.Flush();
            }
        }

        #region Internals

        /// <summary>
        /// Holds the state of a track.
        /// </summary>
        internal sealed class TrackState
        {
            /// <summary>
            /// The duration of the track.
            /// </summary>
            internal double Duration;

            /// <summary>
            /// The reader of the track data.
            /// </summary>
            internal RtcpBitReader Track;

            /// <summary>
            /// The entries of the track, by key.
            /// </summary>
            internal Dictionary<long, TrackEntry> Entries;

            /// <summary>
            /// Track and Entries stay null until assigned, so users must create Entries before
            /// adding to it.
            /// </summary>
            internal TrackState()
            {
            }
        }
        #endregion
    }
}
