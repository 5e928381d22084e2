using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Codec
{
    #region FrameIndex Info Class

    /// <summary>
    /// Holds a data block together with its position values.
    /// </summary>
    internal sealed class FrameIndex {
        [StructLayout(LayoutKind.Auto)]
        internal struct TrackEntry {
            internal FrameState2 Header;
            internal TableSet[] Chunks;
        }

        [StructLayout(LayoutKind.Auto)]
        internal struct SampleRecord {
            internal List<uint> Offsets;
            internal string Label;
        }

        /// <summary>
        /// The parameterless constructor leaves Data null and every count and position at zero.
        /// </summary>
        internal byte[] Data;
        internal int Capacity;
        internal int Position;
        internal int Index;
        internal int Size;
        internal int Flags;
        internal int Mark;

        public FrameIndex()
        {
        }
    } // FrameIndex
    #endregion
}
