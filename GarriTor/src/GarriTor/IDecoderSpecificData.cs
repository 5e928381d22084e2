using System;

namespace GarriTor
{
    /// <summary>
    /// Codec setup data that can be given out as text or as bytes, for storage or for a stream.
    /// </summary>
    public interface IDecoderSpecificData
    {
        string ToStringRepresentation(DecoderSpecificDataOutputType outputType);
        OffsetBuffer<Byte> ToBinaryRepresentation(DecoderSpecificDataOutputType outputType);
    }
}
