/*
 * Box built from parsed contents that adds no fields or behaviour.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class SubstringBox : Box
    {
        public SubstringBox(Box contents) : base(contents)
        {
        }
    }
}
