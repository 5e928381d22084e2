using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using GarriTor.Rtp;
using GarriTor.Rtsp.Extensions;

namespace Codec
{
    #region QuantTable Class

    /// <summary>
    /// Holds fixed-size index, level, weight and offset tables.
    /// </summary>
    internal sealed class QuantTable
    {
        internal int[] Indices;
        internal int[] Levels;
        internal float[] Weights;
        internal float[] Offsets;

        /// <summary>
        /// Every table is always 15 entries long. Shorter inputs leave trailing zeros, and inputs
        /// longer than 15 make Array.Copy throw.
        /// </summary>
        public QuantTable(int[] indices, int[] levels, float[] weights, float[] offsets)
        {
            this.Indices = new int[15];
            Array.Copy(indices, 0, Indices, 0, indices.Length);

            this.Levels = new int[15];
            Array.Copy(levels, 0, Levels, 0, levels.Length);

            this.Weights = new float[15];
            Array.Copy(weights, 0, Weights, 0, weights.Length);

            this.Offsets = new float[15];

            Array.Copy(offsets, this.Offsets, offsets.Length);
        }

        /// <summary>
        /// The copy gets new arrays, so changes to one table do not affect the other.
        /// </summary>
        public QuantTable(QuantTable copy) : this(copy.Indices, copy.Levels, copy.Weights, copy.Offsets) {}

        [StructLayout(LayoutKind.Auto)]
        internal struct RtpStreamState
        {
            internal Dictionary<int, RTPFrame> Frames;
            internal StreamHandle Session;
            internal RtspSession ActiveSession;
            internal List<SubStream> SubStreams;
        }
    } // QuantTable
    #endregion
}
