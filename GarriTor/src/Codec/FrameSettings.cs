/*
 * Bundles eight integer frame settings as mutable fields, all zero until a caller assigns them.
 */
namespace Codec
{
    internal sealed class FrameSettings
    {
        internal int Quality;

        internal int Depth;

        internal int Rate;

        internal int Stride;

        internal int Gap;

        internal int Origin;

        internal int Extent;

        internal int Span;

        public FrameSettings()
        {
        }
    }
}
