/*
 * Carries attack and release values, window and hop sizes, a mode and four integer arrays. The
 * constructor clones every non-null array, so an instance shares no array storage with its caller
 * or with the instance it was copied from.
 */
namespace Codec
{
    internal sealed class GainSettings
    {
        internal float Attack;

        internal float Release;

        internal int WindowSize;

        internal int HopSize;

        internal int[] LeftMap;

        internal int Mode;

        internal int[] Table;

        internal int[] BandMap;

        internal int[] Extra;

        public GainSettings(float attack, float release, int windowSize, int hopSize, int[] leftMap, int mode, int[] table, int[] bandMap, int[] extra)
        {
            Attack = attack;
            Release = release;
            WindowSize = windowSize;
            HopSize = hopSize;
            // Null arrays are kept as null rather than replaced by empty ones, so each array field
            // may be null independently of the others.
            if (leftMap == null)
            {
                LeftMap = null;
            }
            else
            {
                LeftMap = (int[])leftMap.Clone();
            }

            Mode = mode;
            if (table == null)
            {
                Table = null;
            }
            else
            {
                Table = (int[])table.Clone();
            }

            if (bandMap == null)
            {
                BandMap = null;
            }
            else
            {
                BandMap = (int[])bandMap.Clone();
            }

            // The early return ends the constructor only after Extra is set to null; both paths
            // leave every field assigned.
            if (extra == null)
            {
                Extra = null;
                return;
            }

            Extra = (int[])extra.Clone();
        }

        public GainSettings(GainSettings other)
            : this(
                other.Attack,
                other.Release,
                other.WindowSize,
                other.HopSize,
                other.LeftMap,
                other.Mode,
                other.Table,
                other.BandMap,
                other.Extra)
        {
        }
    }
}
