/*
 * A plain pair: a shadowed sample number and the sync sample number linked to it.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class ShadowSyncSampleEntry
	{
		public uint ShadowedSampleNumber;

		public uint SyncSampleNumber;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShadowSyncSampleEntry()
        {
        }
    }
}
