/*
 * Reads chunks of a RIFF WAVE file through a shared BinaryReader. WaveChunk.Parse reads the
 * chunk's 32-bit size and records where its payload begins, so the reader must stand just after
 * the chunk identifier when Parse is called. The seek helpers then move the shared stream relative
 * to that payload. WaveFormatChunk decodes the format block and moves on to the next chunk, while
 * WaveDataChunk hands out sample bytes in pieces until its size is used up.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using GarriTor.Adaptive.Common;

namespace GarriTor.Container
{
    internal abstract class WaveChunk
    {
        /// <summary>
        /// Shared with the caller and with other chunks, and every method here moves its BaseStream
        /// position.
        /// </summary>
        protected BinaryReader reader;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long chunkSize;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long payloadOffset;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly WaveChunkType chunkType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected WaveChunk(BinaryReader reader, WaveChunkType chunkType)
        {
            this.chunkType = chunkType;
            this.reader = reader;
        }

        public long ChunkSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chunkSize; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { chunkSize = value; }
        }

        protected long PayloadOffset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return payloadOffset; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { payloadOffset = value; }
        }

        public WaveChunkType ChunkType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chunkType; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Parse()
        {
            // BinaryReader reads little-endian, as RIFF stores sizes, and the unsigned value
            // always fits the long.
            ChunkSize = reader.ReadUInt32();
            PayloadOffset = reader.BaseStream.Position;

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SkipChunk()
        {
            SeekToPayloadStart();
            // Leaves the stream at the next chunk, past the pad byte after an odd-sized chunk.
            reader.BaseStream.Position += ChunkSize + (ChunkSize & 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SeekToPayloadStart()
        {
            reader.BaseStream.Position = PayloadOffset;
        }

        /// <summary>
        /// Clamps to 0..ChunkSize and returns the clamped offset. Example: with ChunkSize 1000, a
        /// request for 1500 moves to PayloadOffset + 1000 and returns 1000, and -5 moves to the
        /// payload start and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long SeekToPosition(long position)
        {
            if (position > ChunkSize)
            {
                position = ChunkSize;
            }

            if (position < 0)
            {
                position = 0;
            }

            reader.BaseStream.Position = PayloadOffset + position;

            return position;
        }
    }

    internal class WaveDataChunk : WaveChunk
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaveDataChunk(BinaryReader reader)
            : base(reader, WaveChunkType.DATA)
        {
        }

        public long BytesAvailable
        {
            // Counts from the current stream position, so any other read on the shared stream
            // changes it. Example: ChunkSize 100, PayloadOffset 44 and position 84 leave 60 bytes.
            // The value goes negative once the position passes the payload end.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ChunkSize - (reader.BaseStream.Position - PayloadOffset); }
        }

        public bool EndOfData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return BytesAvailable <= 0; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MediaBuffer<byte> Read(int numberOfBytes)
        {
            if (EndOfData)
            {
                // Null, not an empty buffer, marks the end of the data.
                return null;
            }

            // Never more than the bytes left in the chunk; the int cast holds because this branch
            // runs only when BytesAvailable is no greater than numberOfBytes. ReadBytes may still
            // return fewer bytes if the stream ends early.
            int bytes = BytesAvailable > numberOfBytes ? numberOfBytes : (int)BytesAvailable;

            return new MediaBuffer<byte>(reader.ReadBytes(bytes));
        }
    }

    internal class WaveFormatChunk : WaveChunk
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private WaveFormatExtensible waveFormatExt;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaveFormatChunk(BinaryReader reader)
            : base(reader, WaveChunkType.FMT)
        {
        }

        public WaveFormatExtensible WaveFormatExt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return waveFormatExt; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { waveFormatExt = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Parse()
        {
            if (!base.Parse())
            {
                return false;
            }

            // Reads the format block from the payload start; SkipChunk then sets the stream at the
            // next chunk however many bytes that read took, so extra format bytes are stepped
            // over.
            WaveFormatExt = new WaveFormatExtensible(reader.BaseStream);
            SkipChunk();

            return true;
        }
    }
}
