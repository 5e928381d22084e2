/*
 * Reads the entries of an index list into Chunks and numbers them per chunk id. ParseIndex expects
 * the reader at the first entry, just after the list header described by descriptorElement. It
 * reads 16-byte entries until it reaches a stop point derived from that element's size.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    internal class RiffIndex1List
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly RiffElement descriptorElement;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly BinaryReader reader;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly Dictionary<string, int> trackChunkCounter = new Dictionary<string, int>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly IList<RiffIndex1Chunk> chunks = new List<RiffIndex1Chunk>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffIndex1List(BinaryReader reader, RiffElement descriptorElement)
        {
            this.reader = reader;
            this.descriptorElement = descriptorElement;
        }

        public IList<RiffIndex1Chunk> Chunks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return chunks;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ParseIndex()
        {
            // The stop point is 4 bytes short of position plus Size. Example: position 1000 and
            // Size 36 give 1032, so two entries are read, ending at 1016 and 1032.
            var num = reader.BaseStream.Position + descriptorElement.Size - 4L;
            while (reader.BaseStream.Position < num)
            {
                var riffIndex1Chunk = new RiffIndex1Chunk(reader);
                // The first time an id appears its counter is 0, then it grows by one on each
                // repeat. Example: ids 00dc, 01wb, 00dc get frame numbers 0, 0 and 1.
                if (!trackChunkCounter.ContainsKey(riffIndex1Chunk.ChunkId.Value))
                    trackChunkCounter[riffIndex1Chunk.ChunkId.Value] = 0;
                else
                    trackChunkCounter[riffIndex1Chunk.ChunkId.Value] += 1;

                riffIndex1Chunk.FrameNumber = trackChunkCounter[riffIndex1Chunk.ChunkId.Value];
                Chunks.Add(riffIndex1Chunk);
            }

            return true;
        }
    }
}
