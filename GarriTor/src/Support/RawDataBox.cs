/*
 * Keeps a box's whole body as raw bytes, SizeWithoutHeader of them, and writes them back
 * unchanged, so a box with no dedicated parser still passes through intact.
 */
using GarriTor.MP4Toolkit;

namespace Support
{
    internal sealed class RawDataBox : Box
    {
        public byte[] Data;

        public RawDataBox(Box box)
            : base(box)
        {
            Data = reader.ReadBuffer(SizeWithoutHeader);
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();

            // A null Data writes an empty body.
            if (Data != null)
                writer.WriteBuffer(Data);

            writer.ReadFrom(hostWriter);

            return base.WriteBox(writer);
        }
    }
}
