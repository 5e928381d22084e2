namespace GarriTor.Container.MP4
{
    /// <summary>
    /// This class gives definitions for the track_fragment_flag bitfield
    /// using helper methods
    /// </summary>
    public class TrackFragmentRunFlags : FullBoxFlagsArbitraryValue
    {
        //Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TrackFragmentRunFlags()
        {
            // The empty flag set is stored explicitly, so a new run starts with no optional
            // per-sample fields marked present.
            FlagValue = TrackRunFlag.None;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="flagsToCopy">FullBoxFlags object to take the flags from</param>
        public TrackFragmentRunFlags(IFullBoxFlags flagsToCopy)
        {
            // Only the raw bits are copied; later changes to flagsToCopy do not reach this object,
            // and bits with no TrackRunFlag name are kept as they are.
            FlagValue = (TrackRunFlag)flagsToCopy.GetValue();
        }
        //Flag value
        private TrackRunFlag FlagValue
        {
            // All state lives in the base class value; this property only casts it, so every
            // change goes through SetValue.
            get { return (TrackRunFlag)GetValue(); }
            set { SetValue((uint)value); }
        }

        /// <summary>
        /// Method for adding a flag
        /// </summary>
        /// <param name="flag">flag</param>
        /// <returns>this object</returns>
        public TrackFragmentRunFlags Include(TrackRunFlag flag)
        {
            // Include and Exclude return this so calls can be chained while building the flags.
            FlagValue |= flag;
            return this;
        }

        /// <summary>
        /// Method for removing a flag
        /// </summary>
        /// <param name="flag">flag</param>
        /// <returns>this object</returns>
        public TrackFragmentRunFlags Exclude(TrackRunFlag flag)
        {
            // Clearing a flag that is not set leaves the value unchanged.
            FlagValue &= ~flag;
            return this;
        }

        /// <summary>
        /// Determines if the flag is set in this object
        /// </summary>
        /// <param name="flag">flag</param>
        /// <returns>flag set in present in this object</returns>
        public bool HasFlag(TrackRunFlag flag)
        {
            // Enum.HasFlag is true only when every bit of flag is set, and it is always true for
            // TrackRunFlag.None.
            return FlagValue.HasFlag(flag);
        }

    }
}
