/*
 * Gives access to the chunks of a movie list, either in stream order or by seeking to offsets
 * taken from an index. The constructor records where the chunks start and moves the reader past
 * the whole list, so that other lists can be parsed. The first sequential read rewinds to the
 * recorded start. Index chunks met during sequential reading are collected in StandardIndices
 * rather than returned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    internal class RiffMovieList : RiffElement
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long chunksRead = 0L;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly long firstChunkOffset;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<AviStandardIndexBase> standardIndices;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffMovieList(BinaryReader reader, RiffElement descriptorElement) : base(descriptorElement)
        {
            standardIndices = new List<AviStandardIndexBase>();
            firstChunkOffset = reader.BaseStream.Position;
            // Skips Size - 4 bytes, the same skip as RiffList.Skip, which treats Size as including
            // the 4-byte list type.
            Reader.BaseStream.Position += descriptorElement.Size - 4u;
        }

        public long FirstChunkOffset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return firstChunkOffset;
            }
        }

        public IList<AviStandardIndexBase> StandardIndices
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return standardIndices;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffMovieChunk GetNextChunkSequential()
        {
            if (chunksRead == 0L && Reader.BaseStream.Position != FirstChunkOffset)
                Reader.BaseStream.Position = FirstChunkOffset;

            // A null return signals the end of the list. The limit is FirstChunkOffset + Size - 4,
            // the same end the constructor skipped to.
            if (Reader.BaseStream.Position >= FirstChunkOffset + Size - 4u) return null;

            RiffMovieChunk riffMovieChunk = null;
            var element = new RiffElement(Reader);

            if (element.FourCc.Value == "LIST")
            {
                // For a nested list, the list type is consumed and discarded and the first chunk
                // inside the list is returned. The list's later chunks come from the following
                // calls, because the reader simply continues from here.
                new RiffList(Reader, element);
                riffMovieChunk = new RiffMovieChunk(Reader);
            }
            else if (element.FourCc.Value.StartsWith("ix"))
            {
                var indexChunk = new AviStandardIndexBase(Reader, element);
                // An "ix" index chunk is stored, not returned; the method then goes on with the
                // next chunk.
                StandardIndices.Add(indexChunk);
                indexChunk.Skip();
                chunksRead += 1L;
                // Each consecutive index chunk adds one level of recursion.
                return GetNextChunkSequential();
            }
            else
            {
                riffMovieChunk = new RiffMovieChunk(Reader, element);
            }

            // Counts chunks read, so the start-of-list rewind happens only once.
            chunksRead += 1L;
            return riffMovieChunk;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffMovieChunk GetNextChunkFromIndex(RiffIndex1Chunk indexChunk)
        {
            long num = indexChunk.ChunkOffset;
            // Offsets below the chunk start are taken as relative to the list type field; larger
            // ones as absolute.
            if (indexChunk.ChunkOffset < FirstChunkOffset) num += FirstChunkOffset - 4;

            // Example: with FirstChunkOffset 2048, an offset of 4 becomes 4 + 2044 = 2048, while
            // an offset of 5000 is used as is.
            Reader.BaseStream.Position = num;
            return new RiffMovieChunk(Reader);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffMovieChunk GetNextChunkFromIndex(AviStandardIndexEntry entry)
        {
            Reader.BaseStream.Position = entry.DwOffset;
            // No header is read here. The element gets a null FourCc and a size of DwSize, so
            // DwOffset must point at the payload itself.
            return new RiffMovieChunk(Reader, new RiffElement(Reader, null, entry.DwSize));
        }
    }
}
