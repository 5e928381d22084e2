/*
 * Holds one set of H.265 profile, tier and level values read from a bitstream. It only stores
 * them, and most setters are internal, so these values are filled in by code in the same assembly.
 */
namespace GarriTor.Decoder
{
    /// <summary>
    /// Profile, Tier, and Level Syntax
    /// </summary>
    public  class H265ProfileGeneral
    {
        public H265ProfileGeneral()
        {
            // One entry per profile_compatibility_flag[j], for j from 0 to 31, and every entry
            // starts as false.
            ProfileCompatibilityFlag = new bool[32]; // bits
        }

        public long ProfileIdc { get; internal set; }

        public long ProfileSpace { get; internal set; }

        /// <summary>
        /// False means the Main tier and true means the High tier.
        /// </summary>
        public bool TierFlag { get; internal set; }

        public bool[] ProfileCompatibilityFlag { get; set; }

        public bool ProgressiveSourceFlag { get; internal set; }

        public bool InterlacedSourceFlag { get; internal set; }

        public bool NonPackedConstraintFlag { get; internal set; }

        public bool FrameOnlyConstraintflag { get; internal set; }

        /// <summary>
        /// This is the level number times 30, so level 4.1 is stored as 123.
        /// </summary>
        public long LevelIdc { get; internal set; }

        public bool Max12BitConstraintFlag { get; set; }

        public bool Max10BitConstraintFlag { get; internal set; }

        public bool Max8BitConstraintFlag { get; internal set; }

        public bool Max422ChromaConstraintFlag { get; internal set; }

        public bool Max420ChromaConstraintFlag { get; internal set; }

        public bool MaxMonochromeConstraintFlag { get; internal set; }

        public bool IntraConstraintFlag { get; internal set; }

        public bool OnePictureOnlyConstraintFlag { get; internal set; }

        public bool LowerBitrateConstrainerFlag { get; internal set; }

        public bool InbldFlag { get; internal set; }
    }
}
