/*
 * Reads the ODML extended header from a BinaryReader and keeps only its first 32-bit field, as a
 * read-only total frame count.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.AVI
{
    internal class OdmlExtendedAviHeader
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly uint totalFrames;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OdmlExtendedAviHeader(BinaryReader reader)
        {
            // Consumes just 4 bytes, so any further header bytes are left for the caller to skip.
            totalFrames = reader.ReadUInt32();
        }

        public uint dwTotalFrames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return totalFrames;
            }
        }
    }
}
