/*
 * Stores four integer arrays plus a flags value and a level, taking a private clone of each array
 * so later changes to the caller's arrays do not reach the frame. The copy constructor runs
 * through the same path, so a copied frame owns independent arrays. A nested RawBlock holds a byte
 * buffer and a double.
 */
namespace Codec
{
    internal sealed class BandFrame
    {
        internal int[] Bands;

        internal int[] Offsets;

        internal int[] Scales;

        internal int[] Signs;

        internal int Flags;

        internal int Level;

        public BandFrame(int[] bands, int[] offsets, int[] scales, int[] signs, int flags, int level)
        {
            // A null array stays null rather than becoming empty, so readers must check each array
            // field before use.
            if (bands == null)
            {
                Bands = null;
            }
            else
            {
                Bands = (int[])bands.Clone();
            }

            if (offsets == null)
            {
                Offsets = null;
            }
            else
            {
                Offsets = (int[])offsets.Clone();
            }

            if (scales == null)
            {
                Scales = null;
            }
            else
            {
                Scales = (int[])scales.Clone();
            }

            if (signs == null)
            {
                Signs = null;
            }
            else
            {
                Signs = (int[])signs.Clone();
            }

            Flags = flags;
            Level = level;
        }

        /// <summary>
        /// A null argument throws NullReferenceException while its fields are read for the chained
        /// call.
        /// </summary>
        public BandFrame(BandFrame other)
            : this(other.Bands, other.Offsets, other.Scales, other.Signs, other.Flags, other.Level)
        {
        }

        internal sealed class RawBlock
        {
            internal byte[] Data;

            internal double Value;

            internal RawBlock()
            {
            }
        }
    }
}
