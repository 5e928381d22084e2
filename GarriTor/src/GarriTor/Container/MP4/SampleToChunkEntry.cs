/*
 * Holds one stsc run. SampleDescriptionIndex defaults to 1, and ChunksAdded is bookkeeping read
 * only by AddChunk.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class SampleToChunkEntry
    {
        public uint ChunksAdded;

        public uint FirstChunk;

        public uint SampleDescriptionIndex;

        public uint SamplesPerChunk;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleToChunkEntry()
        {
			SampleDescriptionIndex = 1u;
		}
    }
}
