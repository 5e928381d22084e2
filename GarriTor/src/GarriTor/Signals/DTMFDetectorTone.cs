using System;

namespace GarriTor.Signals
{
    /// <summary>
    ///     Dual tone multi frequency.
    /// </summary>
    public class DTMFDetectorTone
    {
        /// <summary>
        ///     Gets or sets the tone as per ITU-T recommendation Q.23 ("0" to "9", "*", "#", "A" to "D")
        /// </summary>
        /// <value>The tone.</value>
        public string Tone { get; set; }

        /// <summary>
        ///     Gets or sets the duration of the tone played.
        /// </summary>
        /// <value>The duration.</value>
        public TimeSpan Duration { get; set; }
    }
}
