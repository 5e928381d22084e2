/*
 * Holds a single 32-bit value read from and written back to a 4-byte payload.
 */
namespace GarriTor.Container.MP4
{
    public class HintValue32 : Box
    {
        public uint Value;


        public HintValue32(Box box) : base(box)
        {
            Value = streamReader.ReadUnsignedInt32();
        }

        public override long ContentSize { get { return 4; } }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(Value);
        }
    }
}
