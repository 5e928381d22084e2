namespace GarriTor.Container.MP4
{
    /// <summary>mfhd: the sequence number of a movie fragment.</summary>
    public class MovieFragmentHeaderBox : FullBox
    {
        public uint SequenceNumber;

        public MovieFragmentHeaderBox()
            : base(BoxType.mfhd, 0, 0)
        {
        }

        public MovieFragmentHeaderBox(Box box)
            : base(box)
        {
            SequenceNumber = streamReader.ReadUnsignedInt32();
        }

        public override long ContentSize
        {
            get { return 4; }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(SequenceNumber);
        }
    }
}
