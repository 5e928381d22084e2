namespace GarriTor.Decoder
{
    /// <summary> 
    /// Profile, Tier, and Level
    /// </summary>
    public class H265ProfileTierBase
    {
        public H265ProfileTierBase()
        {
            // Only the general profile is created here. The sub-layer arrays stay null until
            // assigned.
            GeneralProfile = new H265ProfileGeneral();
        }

        public H265ProfileGeneral GeneralProfile { get; set; }

        /// <summary>
        /// Entries are read alongside the present-flag arrays. A missing sub-layer may leave its
        /// entry null.
        /// </summary>
        public H265ProfileGeneral[] SubLayerH265Profile { get; set; }

        /// <summary>
        /// Holds sub_layer_profile_present_flag[]
        /// </summary>
        public bool[] SubLayerProfilePresentFlag { get; set; }

        /// <summary>
        /// Holds sub_layer_level_present_flag[]
        /// </summary>
        public bool[] SubLayerLevelPresentFlag { get; set; }

    }
}
