/*
 * Box that reads e_ body bytes and discards them, keeping no data.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class UnknownDataBox : Box
    {
        public UnknownDataBox(Box a) : base(a)
        {
            cia.ReadBuffer(e_);
        }
    }
}
