/*
 * Reads and writes a full box whose payload is one unsigned 32-bit value, MfraSize. ContentSize
 * returns 4 to match the single value that WriteBox emits after the base header.
 */
using System.ComponentModel.Composition;


namespace GarriTor.Container.MP4
{
    public class MovieFragmentRandomAccessOffsetBox : FullBox
    {
        public uint MfraSize;

        public MovieFragmentRandomAccessOffsetBox(Box box)
            : base(box)
        {
            ReadDebugData();
            MfraSize = streamReader.ReadUnsignedInt32();
            VerifyDebugData();
        }

        public override long ContentSize
        {
            get
            {
                return 4;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(MfraSize);
        }
    }
}
