/*
 * Reads a byte buffer from the box body and discards it, keeping nothing.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class XmlSelectBox : Box
    {
        public XmlSelectBox(Box contents)
          : base(contents)
        {
            this.clt.ReadBuffer(this.Ⴓ);
        }
    }
}
