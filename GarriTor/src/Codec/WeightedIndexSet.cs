/*
 * Holds three index values with a scale and a bias. The constructor copies indices into a new
 * 3-slot array; shorter input leaves zeros and longer input throws.
 */
using System;

namespace Codec
{
    internal sealed class WeightedIndexSet
    {
        internal int[] Indices;
        internal float Scale;
        internal float Bias;
        public WeightedIndexSet(int[] indices, float scale, float bias)
        {
            Indices = new int[3];
            Array.Copy(indices, 0, Indices, 0, indices.Length);
            Scale = scale;
            Bias = bias;
        }

        /// <summary>
        /// Copies another set, allocating its own index array.
        /// </summary>
        public WeightedIndexSet(WeightedIndexSet other)
            : this(other.Indices, other.Scale, other.Bias)
        {
        }
    }
}
