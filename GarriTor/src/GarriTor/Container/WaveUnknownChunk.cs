/*
 * Consumes a chunk that the wave reader does not handle: once the base class parses the header,
 * the body is skipped and parsing resumes at the next chunk.
 */
namespace GarriTor.Container
{
    using System.IO;

    internal class WaveUnknownChunk : WaveChunk
    {
        public WaveUnknownChunk(BinaryReader reader) : base(reader, WaveChunkType.Unknown)
        {
        }

        public override bool Parse()
        {
            if (!base.Parse())
            {
                return false;
            }
            SkipChunk();
            return true;
        }
    }
}
