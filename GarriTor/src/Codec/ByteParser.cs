/*
 * Box subclass that adds no fields and reads no body of its own.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class ByteParser : Box
    {
        public ByteParser(Box a) : base(a)
        {
        }
    }
}
