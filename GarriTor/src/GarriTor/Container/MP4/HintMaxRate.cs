/*
 * Holds a pair of 32-bit hint values, Period then Bytes, read and written in that order for a
 * fixed 8-byte payload.
 */
namespace GarriTor.Container.MP4
{
    public class HintMaxRate : Box
    {
        public uint Bytes;
        public uint Period;


        public HintMaxRate(Box box) : base(box)
        {
            Period = streamReader.ReadUnsignedInt32();
            Bytes = streamReader.ReadUnsignedInt32();
        }

        public override long ContentSize { get { return 8; } }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(Period);
            streamWriter.WriteUnsignedInt32(Bytes);
        }
    }
}
