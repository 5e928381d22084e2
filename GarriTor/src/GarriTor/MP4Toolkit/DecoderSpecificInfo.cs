/*
 * Keeps a decoder specific info descriptor's body as opaque bytes, read whole on parse and written
 * back unchanged.
 */
namespace GarriTor.MP4Toolkit
{
    //ISO 14496 Part 1 Systems
    //6.3.4 DecoderSpecificInfo
    public class DecoderSpecificInfo : BaseDescriptor
    {
        public byte[] Buffer;

        public DecoderSpecificInfo(BaseDescriptor bd)
            : base(bd)
        {
            // Reads exactly Size bytes, with the length taken from the base descriptor.
            Buffer = Reader.ReadBuffer(Size);
        }

        public DecoderSpecificInfo()
            : base(DescriptorTag.DecSpecificInfoTag)
        {
        }

        public override MP4StreamWriter WriteDescriptor(MP4StreamWriter hostWriter)
        {

            MP4StreamWriter writer = new MP4StreamWriter();

            // A null Buffer writes an empty body.
            if (Buffer != null)
                writer.WriteBuffer(Buffer);

            writer.ReadFrom(hostWriter);

            return base.WriteDescriptor(writer);
        }
    }
}
