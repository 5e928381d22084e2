/*
 * Reads and writes a descriptor of fixed 13 bytes: an object type, a packed byte, a 24-bit buffer
 * size and two 32-bit bitrates.
 */
namespace GarriTor.Container.MP4
{
    public class DecoderConfigDescriptor : BaseDescriptor
    {
        public uint AvgBitrate;

        public uint BufferSizeDB;

        public uint MaxBitrate;

        public ObjectTypeId ObjectTypeIndication;

        public bool SpecificInfoFlag;

        public StreamType StreamType;

        public bool UpStream;

        public DecoderConfigDescriptor(BaseDescriptor bd)
            : base(bd)
        {
            SpecificInfoFlag = true;
            ReadDebugData();
            ObjectTypeIndication = (ObjectTypeId)sr.ReadByte();
            byte b = sr.ReadByte();
            // Bits 7 to 2 hold the stream type, bit 1 the upstream flag and bit 0 the
            // specific-info flag, so 0x15 gives stream type 5, upstream false and flag true.
            StreamType = (StreamType)(byte)(b >> 2);
            UpStream = ((b >> 1) & 1) == 1;
            SpecificInfoFlag = (b & 1) == 1;
            BufferSizeDB = sr.ReadUnsignedInt24();
            MaxBitrate = sr.ReadUnsignedInt32();
            AvgBitrate = sr.ReadUnsignedInt32();
        }

        public DecoderConfigDescriptor()
            : base(DescriptorTag.DecoderConfigDescrTag)
        {
            SpecificInfoFlag = true;
        }

        /// <summary>
        /// The debug marker taken in the constructor is checked only here, so Parse must follow
        /// construction.
        /// </summary>
        public override bool Parse()
        {
            var r = base.Parse();
            VerifyDebugData();
            return r;
        }

        public override MP4StreamWriter WriteDescriptor(MP4StreamWriter hostWriter)
        {
            // The fields go into a fresh writer, which the base call then wraps as this
            // descriptor's payload.
            var sw = new MP4StreamWriter();
            sw.WriteByte((byte)ObjectTypeIndication);
            byte b = 0;
            // The stream type must fit in six bits, because higher bits are lost in the shift.
            b |= (byte)((byte)StreamType << 2);
            Utility.SetBit(ref b, 1, UpStream);
            Utility.SetBit(ref b, 0, SpecificInfoFlag);
            sw.WriteByte(b);
            sw.WriteUnsignedInt24(BufferSizeDB);
            sw.WriteUnsignedInt32(MaxBitrate);
            sw.WriteUnsignedInt32(AvgBitrate);
            hostWriter.WriteTo(sw);
            return base.WriteDescriptor(sw);
        }
    }
}
