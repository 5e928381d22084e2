/*
 * Holds a single 64-bit value read from and written back to an 8-byte payload.
 */
namespace GarriTor.Container.MP4
{
    public class HintValue64 : Box
    {
        public ulong Value;

        public HintValue64(Box box) : base(box)
        {
            Value = streamReader.ReadUnsignedInt64();
        }

        public override long ContentSize { get { return 8; } }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt64(Value);
        }
    }
}
