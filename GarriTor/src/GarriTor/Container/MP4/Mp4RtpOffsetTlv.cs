/*
 * An rtpo box holding one signed 32-bit offset, counted as 4 content bytes and written by WriteBox
 * right after the base box output.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Container.MP4
{
    public class Mp4RtpOffsetTlv : Box
    {
        public Mp4RtpOffsetTlv() : base(BoxType.rtpo)
        {
        }

        /// <summary>
        /// The offset is read here at construction from the stream held by the copied box, which is
        /// why Parse reads nothing.
        /// </summary>
        public Mp4RtpOffsetTlv(Box box) : base(box)
        {
            Offset = streamReader.ReadInt32();
        }

        [EditorBrowsable(EditorBrowsableState.Never),
            DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 offset;
        public Int32 Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        public override long ContentSize
        {
            get { return 4; }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteInt32(Offset);
        }

        public override bool Parse()
        {
            return true;
        }
    }
}
