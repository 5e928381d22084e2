/*
 * Takes fixed-size copies of four parallel arrays: integer codes and offsets, and float weights
 * and biases. Later changes to the source arrays do not affect the snapshot.
 */
using System;

namespace Codec
{
    internal sealed class CodebookSnapshot
    {
        internal int[] Codes;

        internal int[] Offsets;

        internal float[] Weights;

        internal float[] Biases;

        public CodebookSnapshot(int[] codes, int[] offsets, float[] weights, float[] biases)
        {
            // Each target array always has 15 slots, whatever the input length. A shorter input
            // leaves the remaining slots at zero; an input longer than 15 makes Array.Copy throw.
            Codes = new int[15];
            Array.Copy(codes, 0, Codes, 0, codes.Length);
            this.Offsets = new int[15];
            Array.Copy(offsets, 0, this.Offsets, 0, offsets.Length);
            Weights = new float[15];
            Array.Copy(weights, 0, Weights, 0, weights.Length);
            Biases = new float[15];
            System.Array.Copy((System.Array)biases, 0, (System.Array)Biases, 0, biases.Length);
        }

        /// <summary>
        /// Copies another snapshot through the main constructor, so the two never share arrays.
        /// </summary>
        public CodebookSnapshot(CodebookSnapshot other)
            : this(other.Codes, other.Offsets, other.Weights, other.Biases)
        {
        }
    }
}
