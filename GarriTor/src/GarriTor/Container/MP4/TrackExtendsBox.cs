using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Sets up default values used by the movie fragments. By setting defaults in this
    /// way, space and complexity can be saved in each Track Fragment Box.
    /// </summary>
    public class TrackExtendsBox : FullBox
    {
        /// <summary>
        /// Sets up default values used by the movie fragments. By setting defaults in this
        /// way, space and complexity can be saved in each Track Fragment Box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackExtendsBox() : base(BoxType.trex, 0, 0)
        {
            // A box built in code writes this value unless DefaultSampleFlags is changed. It is
            // the same default the reading constructor starts from.
            DefaultSampleFlags = 0x10000;
        }
        /// <summary>
        /// Sets up default values used by the movie fragments. By setting defaults in this
        /// way, space and complexity can be saved in each Track Fragment Box.
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackExtendsBox(Box box) : base(box)
        {
            DefaultSampleFlags = 0x10000;
            // These five reads must keep the order and width used by WriteBox. They add up to the
            // 20 bytes reported by ContentSize.
            TrackID = streamReader.ReadUnsignedInt32();
            DefaultSampleDescriptionIndex = streamReader.ReadUnsignedInt32();
            DefaultSampleDuration = streamReader.ReadUnsignedInt32();
            DefaultSampleSize = streamReader.ReadUnsignedInt32();
            DefaultSampleFlags = streamReader.ReadUnsignedInt32();
        }

        /// <summary>
        /// Track_ID for the track Id of the track for which the samples
        /// described by this box are placed into the movie fragments.
        /// This shall be the track ID that uniquely identifies that
        /// track within the movie
        /// </summary>
        public uint TrackID;
        /// <summary>
        /// Identifies the default sample description index used in movie fragments
        /// </summary>
        public uint DefaultSampleDescriptionIndex;
        /// <summary>
        /// Tell the default duration of samples in movie fragments.
        /// </summary>
        public uint DefaultSampleDuration;
        /// <summary>
        /// Gets or sets the size of samples in movie fragments.
        /// </summary>
        public uint DefaultSampleSize;
        /// <summary>
        /// Indicates default flags for samples in movie fragments. Defaults to 0x10000.
        /// </summary>
        public uint DefaultSampleFlags;

        /// <summary>
        /// Gets the size of the box (without the header)
        /// </summary>
        public override long ContentSize
        {
            // Five uint32 fields. Change this together with the reading constructor and WriteBox.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 20;
        }

        /// <summary>
        /// Writes all the data to the box
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            // The base class writes first, so the five fields follow whatever it emits.
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(TrackID);
            streamWriter.WriteUnsignedInt32(DefaultSampleDescriptionIndex);
            streamWriter.WriteUnsignedInt32(DefaultSampleDuration);
            streamWriter.WriteUnsignedInt32(DefaultSampleSize);
            streamWriter.WriteUnsignedInt32(DefaultSampleFlags);
        }
    }
}
