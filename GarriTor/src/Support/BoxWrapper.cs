/*
 * Wraps an already-read box header without reading any payload, and nests a record of parsing
 * state.
 */
using System;
using System.IO;
using GarriTor.MP4Toolkit;

namespace Support
{
    internal sealed class BoxWrapper : Box
    {
        public BoxWrapper(Box box)
            : base(box)
        {
        }

        /// <summary>
        /// Groups a file source, a binary reader, raw buffers with their counts, the sample, chunk,
        /// media-header and codec records, and a readiness flag.
        /// </summary>
        internal sealed class ParseState
        {
            internal int Position;
            internal int Length;
            internal string FilePath;
            internal BinaryReader Reader;
            internal FileStream Source;
            internal byte[] Buffer;
            internal int Count;
            internal byte[] Header;
            internal SampleTable SampleIndex;
            internal ChunkTable ChunkTable;
            internal MediaHeader MediaHeader;
            internal CodecConfig CodecConfig;
            internal SampleEntry2 SampleEntry;
            internal bool IsReady;
            internal byte[] Payload;
            internal int PayloadLength;
        }
    }
}
