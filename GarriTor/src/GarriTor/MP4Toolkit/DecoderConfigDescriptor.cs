/*
 * Reads and writes the decoder configuration descriptor: an object type byte, a packed byte of
 * stream type, upstream bit and flag, a 24-bit buffer size and two 32-bit bitrates, 13 body bytes
 * in all. The reading constructor consumes these fields after ReadDebugData. VerifyDebugData runs
 * only in Parse, after the base parse, so Parse must follow construction.
 */
namespace GarriTor.MP4Toolkit
{
    //ISO 14496 Part 1 Systems
    //6.3.3 DecoderConfigDescriptor
    public class DecoderConfigDescriptor : BaseDescriptor
    {
        public bool SpecificInfoFlag = true;
        public ObjectTypeId ObjectTypeIndication;
        public StreamType StreamType;
        public bool UpStream;
        public uint BufferSizeDB;
        public uint MaxBitrate;
        public uint AvgBitrate;

        public DecoderConfigDescriptor(BaseDescriptor bd)
            : base(bd)
        {
            ReadDebugData();

            this.ObjectTypeIndication = (ObjectTypeId)Reader.ReadByte();
            byte a = Reader.ReadByte();
            // The top six bits hold the stream type, then come the upstream bit and the flag: 0x15
            // gives stream type 5, UpStream false and SpecificInfoFlag true.
            this.StreamType = (StreamType)(byte)(a >> 2);
            this.UpStream = ((a >> 1) & 0x1) == 1 ? true : false;
            this.SpecificInfoFlag = (a & 0x1) == 1 ? true : false;

            this.BufferSizeDB = Reader.ReadUint24();
            this.MaxBitrate = Reader.ReadUint();
            this.AvgBitrate = Reader.ReadUint();
        }

        public DecoderConfigDescriptor()
            : base(DescriptorTag.DecoderConfigDescrTag)
        {
        }

        public override bool Parse()
        {
            var a = base.Parse();
            VerifyDebugData();

            return a;
        }

        public override MP4StreamWriter WriteDescriptor(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();

            writer.WriteByte((byte)ObjectTypeIndication);
            // Rebuilds the same packing: stream type 5, upstream false and flag true give 0x14 | 0
            // | 1 = 0x15, and a stream type above 63 loses its top bits in the byte cast.
            byte objectType = (byte)((byte)this.StreamType << 2);
            objectType |= (byte)(((UpStream == true ? (byte)1 : (byte)0) << 1)
                | (SpecificInfoFlag == true ? (byte)1 : (byte)0));
            writer.WriteByte(objectType);
            writer.WriteUint24(BufferSizeDB);
            writer.WriteUint(MaxBitrate);
            writer.WriteUint(AvgBitrate);

            writer.ReadFrom(hostWriter);

            return base.WriteDescriptor(writer);
        }
    }
}
