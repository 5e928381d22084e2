/*
 * Wraps a box header without reading payload, and nests a struct for track details.
 */
using System.Runtime.InteropServices;
using GarriTor.MP4Toolkit;

namespace Support
{
    internal sealed class FormattedStringBox : Box
    {
        public FormattedStringBox(Box box)
            : base(box)
        {
        }

        /// <summary>
        /// LayoutKind.Auto lets the runtime reorder fields, so this struct cannot be marshalled to
        /// native code.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct TrackInfo2
        {
            internal GarriTor.AudioTrack Audio;
            internal GarriTor.TrackCategories Category;
            internal GarriTor.Codec CodecInfo;
            internal GarriTor.VideoTrack Video;
        }
    }
}
