/*
 * Reads the fixed fields of a 'tmcd' entry into a settings struct: two reserved ints, flags, time
 * scale and a one-byte frame duration, then three bytes it passes over.
 */
using System;
using GarriTor.Encoder;
using GarriTor.MP4Toolkit;

namespace Support
{
    /// <summary>
    /// QuickTimeFF:[tmcd track extends]
    /// </summary>
    internal sealed class TimecodeBox : Box
    {
        private AacAccessUnitTool.AccessUnitSettings QuickTimeTimeCode;

        public TimecodeBox(Box box)
            : base(box)
        {
            reader.ReadInt();//Reserved = 0;
            reader.ReadInt();//Reserved = 0;
            QuickTimeTimeCode.Flags = reader.ReadInt();
            QuickTimeTimeCode.TimeScale = reader.ReadInt();
            QuickTimeTimeCode.FrameDuration = reader.ReadByte();
            // These three bytes bring the fields after the reserved words to 12 bytes: 4 + 4 + 1 +
            // 3.
            reader.ReadUint24();
        }
        public TimecodeBox()
            : base(BoxType.tmcd)
        { }

        /// <summary>
        /// Copies hostWriter's content into a fresh writer and passes that to the base WriteBox.
        /// </summary>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter BoxContentWriter = new MP4StreamWriter();
            BoxContentWriter.ReadFrom(hostWriter);

            return base.WriteBox(BoxContentWriter);
        }
    }
}
