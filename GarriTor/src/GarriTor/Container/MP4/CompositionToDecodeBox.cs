/*
 * Reads and writes five signed 32-bit values relating composition and decoding times, always in
 * the same fixed order with no version-dependent layout.
 */
namespace GarriTor.Container.MP4
{
    public class CompositionToDecodeBox : FullBox
    {
        public int CompositionToDTSShift;

        public int DisplayEndTime;

        public int DisplayStartTime;

        public int GreatestDecodeToDisplayDelta;

        public int LeastDecodeToDisplayDelta;

        public CompositionToDecodeBox(Box box)
            : base(box)
        {
            CompositionToDTSShift = streamReader.ReadInt32();
            LeastDecodeToDisplayDelta = streamReader.ReadInt32();
            GreatestDecodeToDisplayDelta = streamReader.ReadInt32();
            DisplayStartTime = streamReader.ReadInt32();
            DisplayEndTime = streamReader.ReadInt32();
        }

        /// <summary>
        /// Builds a box at version 0 with no flags, and all five values start at zero.
        /// </summary>
        public CompositionToDecodeBox()
            : base(BoxType.cslg, 0, 0)
        {
        }

        public override long ContentSize
        {
            // Five 4-byte integers.
            get => 20L;
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            // Must follow the same order as the reading constructor, since the fields carry no
            // tags.
            streamWriter.WriteInt32(CompositionToDTSShift);
            streamWriter.WriteInt32(LeastDecodeToDisplayDelta);
            streamWriter.WriteInt32(GreatestDecodeToDisplayDelta);
            streamWriter.WriteInt32(DisplayStartTime);
            streamWriter.WriteInt32(DisplayEndTime);
        }
    }
}
