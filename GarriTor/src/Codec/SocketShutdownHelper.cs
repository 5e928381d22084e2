/*
 * Box subclass that adds no fields and reads no body of its own.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class SocketShutdownHelper : Box
    {
        public SocketShutdownHelper(Box a) : base(a)
        {
        }
    }
}
