/*
 * Element box that reads its size and then that many bytes from the stream, keeping them as the
 * data of a payload holder.
 */
namespace Codec
{
    internal sealed class BinaryPayloadReader : ElementBox
    {
        private GarriTor.Container.AVCVideoPacket.PacketPayloadHolder payload = new GarriTor.Container.AVCVideoPacket.PacketPayloadHolder();

        public BinaryPayloadReader(ActivatorEntry entry)
        {
            Element = entry;
        }

        public override ParseResult Parse(BitStreamReader reader)
        {
            // ReadSize runs before Size is used as the byte count below.
            ReadSize(reader);
            var array = reader.ReadBytes(Size);
            // The as cast gives null instead of throwing if the read result is not a byte array.
            this.payload.Data = array as byte[];
            return ParseResult.Success;
        }
    }
}
