/*
 * Groups a header and a metadata value of LzmaDecoder nested types, plus a nested holder for one
 * MediaHeaderBox.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class ConnectionContext
    {
        internal sealed class MediaHeaderHolder
        {
            internal MediaHeaderBox Box;
        }

        public LzmaDecoder.ႷႨႰ Header;
        public LzmaDecoder.ႷႨႼ Metadata;
    }
}
