/*
 * Reads one movie data chunk, header plus payload, from the current stream position. Both
 * constructors read the payload immediately, so the reader ends up after the chunk and its pad
 * byte.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    internal class RiffMovieChunk : RiffElement
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private OffsetBuffer<byte> payload;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffMovieChunk(BinaryReader reader) : base(reader)
        {
            ReadPayload();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RiffMovieChunk(BinaryReader reader, RiffElement element) : base(element)
        {
            ReadPayload();
        }

        public OffsetBuffer<byte> Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return payload;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                payload = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadPayload()
        {
            if (Size > int.MaxValue) throw new InvalidDataException("Chunk size exceeds the supported maximum.");
            // The byte count is clamped to what is left in the stream, so a truncated chunk gives
            // a shorter payload instead of failing. Example: Size 7 with 5 bytes left reads 5
            // bytes, and the pad read then finds nothing.
            var remaining = Math.Max(Reader.BaseStream.Length - Reader.BaseStream.Position, 0L);
            var count = (int)Math.Min((long)Size, remaining);
            Payload = new OffsetBuffer<byte>(Reader.ReadBytes(count));
            var num = (int)(Size % 2);
            if (num > 0) Reader.ReadBytes(num);
        }
    }
}
