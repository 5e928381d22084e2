/*
 * Holds one entry of a super index, read from a BinaryReader as a 64-bit offset followed by two
 * 32-bit values. The constructor consumes exactly 16 bytes and leaves the reader at the next
 * entry, so callers can build entries back to back.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    internal class AviSuperIndexEntry : IAviIndexEntry
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long qwOffset;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint dwDuration;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint dwSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AviSuperIndexEntry(BinaryReader reader)
        {
            // Fields are read in stream order: offset, then size, then duration. DwSize is read
            // before DwDuration even though it is declared after it, and swapping the two reads
            // would swap their values.
            QwOffset = reader.ReadInt64();
            DwSize = reader.ReadUInt32();
            DwDuration = reader.ReadUInt32();
        }

        public long QwOffset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return qwOffset;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                qwOffset = value;
            }
        }

        public uint DwDuration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dwDuration;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                dwDuration = value;
            }
        }

        public uint DwSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dwSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                dwSize = value;
            }
        }
    }
}
