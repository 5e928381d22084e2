/*
 * Holds one 16-byte index entry: a FourCC chunk id, a 32-bit flags value, and the 32-bit offset
 * and length of the indexed chunk. The constructor fills every field except FrameNumber, which
 * RiffIndex1List assigns afterwards from a per-id counter.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    [DebuggerDisplay("Flags {Flags}, Offset {ChunkOffset}, Length {ChunkLength}")]
    internal class RiffIndex1Chunk
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RiffFourCc chunkId;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RiffIndex1Flags flags;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint chunkOffset;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint chunkLength;

        /// <summary>
        /// Zero-based position of this entry among entries with the same chunk id. It is not read
        /// from the stream and stays 0 until RiffIndex1List.ParseIndex sets it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int frameNumber;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffIndex1Chunk(BinaryReader reader)
        {
            // Reads the 4-byte id first and then the three 32-bit fields, consuming 16 bytes per
            // entry.
            ChunkId = RiffFourCc.CreateAndRead(reader);
            // The flags are read as a signed 32-bit value and cast to RiffIndex1Flags bit for bit,
            // so unknown bits are kept.
            Flags = (RiffIndex1Flags)reader.ReadInt32();
            // The offset is stored as read; RiffMovieList.GetNextChunkFromIndex decides whether it
            // is relative or absolute.
            ChunkOffset = reader.ReadUInt32();
            ChunkLength = reader.ReadUInt32();
        }

        public RiffFourCc ChunkId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return chunkId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                chunkId = value;
            }
        }

        public RiffIndex1Flags Flags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return flags;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                flags = value;
            }
        }

        public uint ChunkOffset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return chunkOffset;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                chunkOffset = value;
            }
        }

        public uint ChunkLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return chunkLength;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                chunkLength = value;
            }
        }

        public int FrameNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return frameNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                frameNumber = value;
            }
        }
    }
}
