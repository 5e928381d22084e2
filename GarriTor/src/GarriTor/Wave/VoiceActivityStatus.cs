namespace GarriTor.Wave
{
    /// <summary>
    /// Voice Activity on a given frame
    /// </summary>
    public enum VoiceActivityStatus
    {
        /// <summary>
        /// Unkown Voice Activity Status
        /// </summary>
        Unknown,

        /// <summary>
        /// Voice Activity Measure Error
        /// </summary>
        Error,

        /// <summary>
        /// Voice Detected
        /// </summary>
        VoiceDetected,

        /// <summary>
        /// No Voice Detected
        /// </summary>
        VoiceNotDetected
    }

}
