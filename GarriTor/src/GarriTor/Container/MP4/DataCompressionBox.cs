/*
 * Reads a four-character compression id and throws NotSupportedException unless it is zlib in any
 * letter case. The remaining bytes of the box are then read and discarded.
 */
using System;

namespace GarriTor.Container.MP4
{
    public class DataCompressionBox : Box
    {
        public string CompressionId;

        public DataCompressionBox(Box box)
            : base(box)
        {
            CompressionId = streamReader.ReadZeroTerminatedUTF8Safe(4);
            if (CompressionId.ToUpper() != "ZLIB")
            {
                throw new NotSupportedException("Tried to decompress unknown compression method");
            }
            streamReader.ReadByteBuffer((int) BytesLeftInBox);
        }
    }
}
