/*
 * Parses the 'tmcd' body into a ContentLength.an value. It skips two ints, keeps the next two ints
 * and one byte, then skips three bytes.
 */
using GarriTor.MP4Toolkit;
using GarriTor.Rtsp;

namespace Codec
{
    /// <summary>Box 'tmcd'</summary>
    internal sealed class TimecodeBox : Box
    {
        private ContentLength.an timecode = new ContentLength.an();

        public TimecodeBox(Box a) : base(a)
        {
            // These first two 32-bit fields are read only to move the stream forward.
            cia.ReadInt();
            cia.ReadInt();
            timecode.Ⴐ = cia.ReadInt();
            timecode.Ⴓ = cia.ReadInt();
            timecode.Ⴗ = cia.ReadByte();
            cia.ReadUint24();
        }

        public TimecodeBox() : base(BoxType.tmcd)
        {
        }

        /// <summary>
        /// No body fields are written, so the parsed timecode values are not saved back.
        /// </summary>
        public override MP4StreamWriter WriteBox(MP4StreamWriter a)
        {
            var b = new MP4StreamWriter();
            b.ReadFrom(a);
            return base.WriteBox(b);
        }
    }
}
