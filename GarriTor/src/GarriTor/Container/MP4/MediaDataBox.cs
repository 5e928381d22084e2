/*
 * Handles the media data box without loading its payload. When reading, the payload is skipped.
 * When writing, the size reported comes from SetSize.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Container.MP4
{
    public class MediaDataBox : Box
    {
        public byte[] Data;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long fakeSize;

        public MediaDataBox() : base(BoxType.mdat)
        {
        }


        public MediaDataBox(Box box) : base(box)
        {
            // The payload is skipped instead of read, so the reader moves to the next box without
            // buffering the media data.
            streamReader.Advance(SizeExcludingHeader);
        }


        /// <summary>
        /// This value is 0 until SetSize is called, so callers must set the size before the header
        /// is written.
        /// </summary>
        public override long ContentSize { get { return fakeSize; } }

        public void SetSize(long size)
        {
            fakeSize = size;
        }
    }
}
