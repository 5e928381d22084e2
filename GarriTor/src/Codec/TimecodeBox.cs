/*
 * Parses a timecode ('tmcd') sample entry into a numerator and denominator plus one flags byte;
 * WriteBox adds none of these fields and only forwards the caller's writer contents to the base.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    /// <summary>
    /// Also known as 'tmcd' sample entry.
    /// </summary>
    internal sealed class TimecodeBox : Box
    {
        private byte _Flags;
        private EncoderOptions.TimeCode _Box = new EncoderOptions.TimeCode();
        public TimecodeBox(Box contents)
          : base(contents)
        {
            // Two leading ints are read and dropped so that the numerator and denominator are read
            // next.
            clt.ReadInt();
            clt.ReadInt();
            _Box.Numerator = clt.ReadInt();
            _Box.Denominator = clt.ReadInt();
            _Flags = clt.ReadByte();
            // Consumes the 24-bit field after the flags byte without keeping it.
            clt.ReadUint24();
        }
        public TimecodeBox() : base(BoxType.tmcd)
        {
        }
        public override MP4StreamWriter WriteBox(MP4StreamWriter writer)
        {
            MP4StreamWriter writer2 = new MP4StreamWriter();

            writer2.ReadFrom(writer);

            return base.WriteBox(writer2);
        }
    }
}
