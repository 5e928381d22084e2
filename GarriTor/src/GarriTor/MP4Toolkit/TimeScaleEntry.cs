namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// this box provides a list of timescale entires
    /// </summary>
    public class TimeScaleEntry : Box
    {
        /// <summary>
        /// timescale of all consequent samples till next timeScale entery
        /// </summary>
        public uint TimeScale;
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="box">primary box</param>
        public TimeScaleEntry(Box box)
            : base(box)
        {
            // This derives from Box rather than FullBox and has no ReadDebugData/VerifyDebugData
            // pair. The payload is one 32-bit timescale, which WriteBox writes back unchanged.
            TimeScale = chu.ReadUint();
        }
        /// <summary>
        /// packs box data
        /// </summary>
        /// <param name="hostWriter">host writer</param>
        /// <returns>packed data</returns>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            object writer = new MP4StreamWriter();
            (writer as MP4StreamWriter).WriteUint(TimeScale);
            (writer as MP4StreamWriter).ReadFrom(hostWriter);
            return base.WriteBox(writer as MP4StreamWriter);
        }
    }
}
