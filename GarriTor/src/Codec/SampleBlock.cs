/*
 * Pairs a sample array and a position array with a count and a channel count, cloning both arrays
 * so the block owns its copies, while null arrays stay null. The copy constructor repeats the
 * clone, and the nested Cursor holds only a slot number starting at zero.
 */
namespace Codec
{
    internal sealed class SampleBlock
    {
        internal float[] Samples;

        internal int[] Positions;

        internal int Count;

        internal int Channels;

        public SampleBlock(float[] samples, int[] positions, int count, int channels)
        {
            if (samples == null)
            {
                Samples = null;
            }
            else
            {
                Samples = (float[])samples.Clone();
            }

            if (positions == null)
            {
                Positions = null;
            }
            else
            {
                Positions = (int[])positions.Clone();
            }

            Count = count;
            Channels = channels;
        }

        public SampleBlock(SampleBlock other)
            : this(other.Samples, other.Positions, other.Count, other.Channels)
        {
        }

        internal sealed class Cursor
        {
            internal int Slot;

            internal Cursor()
            {
            }
        }
    }
}
