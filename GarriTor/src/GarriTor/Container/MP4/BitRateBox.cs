namespace GarriTor.Container.MP4
{
    /// <summary>btrt: buffer size, maximum and average bit rate of a sample entry.</summary>
    public class BitRateBox : Box
    {
        public uint BufferSizeDB;
        public uint MaxBitRate;
        public uint AvgBitRate;

        public BitRateBox()
            : base(BoxType.btrt)
        {
        }

        public BitRateBox(Box box)
            : base(box)
        {
            BufferSizeDB = streamReader.ReadUnsignedInt32();
            MaxBitRate = streamReader.ReadUnsignedInt32();
            AvgBitRate = streamReader.ReadUnsignedInt32();
        }

        public override long ContentSize
        {
            get { return 12; }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(BufferSizeDB);
            streamWriter.WriteUnsignedInt32(MaxBitRate);
            streamWriter.WriteUnsignedInt32(AvgBitRate);
        }
    }
}
