/*
 * Carries GetChunk's answer: the zero-based chunk index, the sample's offset within that chunk,
 * and the run's samples per chunk and description index.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class SampleToChunkPoint
    {
        public ulong Chunk;

		public uint SampleDescriptionIndex;

		public uint SampleOffset;

		public uint SamplesPerChunk;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleToChunkPoint()
        {
		}
    }
}
