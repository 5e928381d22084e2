using System;
using System.Linq;
using GarriTor.Rtsp;
using GarriTor.Sdp;

namespace GarriTor.MP4Toolkit
{
    /// unsupported descriptor
    public class UnsupportedDescriptor: BaseDescriptor
    {
        /// <summary>
        /// initialize a new instance of the UnsupportedDescriptor class
        /// </summary>
        /// <param name="bd">The descriptor to read from.</param>
        public UnsupportedDescriptor(BaseDescriptor bd)
            :
            base(bd)
        {
            // Construction always throws, so a descriptor of this kind can never be built; callers
            // must catch NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Holds a slice of Values read from Offset over Length entries, with Cursor as the read
        /// position.
        /// </summary>
        internal sealed class ReaderState
        {
            internal int[] Values;
            internal int Offset;
            internal int Length;
            internal int Cursor;
        }
    }
}
