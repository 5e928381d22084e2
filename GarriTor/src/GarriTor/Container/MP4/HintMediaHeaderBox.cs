/*
 * Reads and writes the hint media header: two 16-bit PDU sizes and two 32-bit bitrates, followed
 * by a reserved word. The payload is 2+2+4+4+4 = 16 bytes.
 */
namespace GarriTor.Container.MP4
{
    public class HintMediaHeaderBox : FullBox
    {
        public uint AvgBitrate;
        public ushort AvgPduSize;
        public uint MaxBitrate;
        public ushort MaxPduSize;
        public uint reserved;

        public HintMediaHeaderBox(Box box) : base(box)
        {
            ReadDebugData();
            MaxPduSize = streamReader.ReadUShort();
            AvgPduSize = streamReader.ReadUShort();
            MaxBitrate = streamReader.ReadUnsignedInt32();
            AvgBitrate = streamReader.ReadUnsignedInt32();
            // The reserved word is kept after reading, but WriteBox writes zero in its place.
            reserved = streamReader.ReadUnsignedInt32();
            VerifyDebugData();
        }

        public override long ContentSize { get { return 16; } }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUShort(MaxPduSize);
            streamWriter.WriteUShort(AvgPduSize);
            streamWriter.WriteUnsignedInt32(MaxBitrate);
            streamWriter.WriteUnsignedInt32(AvgBitrate);
            streamWriter.WriteUnsignedInt32(0);
        }
    }
}
