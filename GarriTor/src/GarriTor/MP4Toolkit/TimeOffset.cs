namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// this box provides the composition time offset to apply to stts
    /// </summary>
    public class TimeOffset : Box
    {
        /// <summary>
        /// sample decode time + this difference = sample composition time
        /// </summary>
        public uint Offset;
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="box">primary box</param>
        public TimeOffset(Box box)
            : base(box)
        {
            // This derives from Box rather than FullBox and has no ReadDebugData/VerifyDebugData
            // pair. The payload is one 32-bit offset, which WriteBox writes back unchanged.
            Offset = chu.ReadUint();
        }
        /// <summary>
        /// packs box data
        /// </summary>
        /// <param name="hostWriter">host writer</param>
        /// <returns>packed data</returns>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            object writer = new MP4StreamWriter();
            (writer as MP4StreamWriter).WriteUint(Offset);
            (writer as MP4StreamWriter).ReadFrom(hostWriter);
            return base.WriteBox(writer as MP4StreamWriter);
        }
    }
}
