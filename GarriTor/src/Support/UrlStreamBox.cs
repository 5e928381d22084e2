/*
 * Reads two 32-bit values from the payload, stored in order as Width then Height.
 */
using System;
using GarriTor.MP4Toolkit;

namespace Support
{
    internal sealed class UrlStreamBox : FullBox
    {
        public UInt32 Width;
        public UInt32 Height;
        public UrlStreamBox(Box box) : base(box)
        {
            this.Width = this.reader.ReadUint();
            this.Height = this.reader.ReadUint();
        }
    }
}
