namespace GarriTor.Container.MP4
{
    /// <summary>tfdt: the decode time of the first sample of a track fragment (64 bits in version 1).</summary>
    public class TrackFragmentBaseMediaDecodeTimeBox : FullBox
    {
        public ulong BaseMediaDecodeTime;

        public TrackFragmentBaseMediaDecodeTimeBox(byte version, uint flags)
            : base(BoxType.tfdt, version, flags)
        {
        }

        public TrackFragmentBaseMediaDecodeTimeBox(Box box)
            : base(box)
        {
            BaseMediaDecodeTime = Version == 1 ? streamReader.ReadUnsignedInt64() : streamReader.ReadUnsignedInt32();
        }

        public override long ContentSize
        {
            get { return Version == 1 ? 8 : 4; }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            if (Version == 1)
                streamWriter.WriteUnsignedInt64(BaseMediaDecodeTime);
            else
                streamWriter.WriteUnsignedInt32((uint)BaseMediaDecodeTime);
        }
    }
}
