/*
 * Reads the four-character compression id of a 'dcom' box, rejects anything but zlib with
 * NotSupportedException, then consumes the remaining payload.
 */
using System;

namespace GarriTor.MP4Toolkit
{
    public class DataCompressionBox : Box
    {
        public string CompressionId;
        public DataCompressionBox(Box box)
            : base(box)
        {
            CompressionId = reader.ReadZeroTerminatedUTF8Safe(4);
            if (CompressionId != "zlib") throw new NotSupportedException("only zlib compression is supported");
            reader.ReadBuffer(BytesRemaining);
        }
    }
}
