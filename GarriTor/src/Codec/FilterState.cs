/*
 * Keeps per-band running state: a 17-slot ring of past values with its write Offset, and a 15-slot
 * ring of Weights addressed by Index, alongside two running sums.
 */
namespace Codec
{
    internal sealed class FilterState
    {
        internal float[] Window;

        internal int Offset;

        internal float[] Weights;

        internal float Accumulator;

        internal float Energy;

        internal int Index;

        public FilterState(float[] window, int offset, float[] weights, float accumulator, float energy, int index)
        {
            // Window is always 17 long and Weights 15; shorter inputs leave the tail at zero, and
            // longer ones make Array.Copy throw.
            Window = new float[17];
            System.Array.Copy(window, 0, Window, 0, window.Length);
            Offset = offset;
            Weights = new float[15];
            System.Array.Copy(weights, 0, Weights, 0, weights.Length);
            Accumulator = accumulator;
            Energy = energy;
            Index = index;
        }

        public FilterState(FilterState other)
            : this(
                other.Window,
                other.Offset,
                other.Weights,
                other.Accumulator,
                other.Energy,
                other.Index)
        {
        }

        public FilterState()
        {
            Window = new float[17];
            Weights = new float[15];
        }
    }
}
