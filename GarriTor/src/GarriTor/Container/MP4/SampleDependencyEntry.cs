/*
 * One sample's three 2-bit dependency flags, as SampleDependencyTypeBox unpacks them from a single
 * byte.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class SampleDependencyEntry
    {
        #region Fields

        public int SampleDependsOn;

        public int SampleHasRedundancy;

        public int SampleIsDependentOn;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleDependencyEntry()
        {
        }

        #endregion
    }
}
