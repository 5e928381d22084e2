/*
 * Holds a descriptor's payload as an opaque byte array and writes it back unchanged.
 */
namespace GarriTor.Container.MP4
{
    public class DecoderSpecificInfo : BaseDescriptor
    {
        public byte[] Buffer;

        public DecoderSpecificInfo(BaseDescriptor bd)
            : base(bd)
        {
            // Takes exactly the descriptor's declared Size in bytes.
            Buffer = sr.ReadByteBuffer(Size);
        }

        public DecoderSpecificInfo()
            : base(DescriptorTag.DecSpecificInfoTag)
        {
        }

        public override MP4StreamWriter WriteDescriptor(MP4StreamWriter hostWriter)
        {
            var sw = new MP4StreamWriter();
            // A null buffer yields an empty payload.
            if (Buffer != null)
            {
                sw.WriteByteBuffer(Buffer);
            }

            hostWriter.WriteTo(sw);
            return base.WriteDescriptor(sw);
        }
    }
}
