namespace GarriTor.Rtp
{



    /// <summary>
    /// Selects when the jitter buffer may give up on a late or missing packet. Both requires both
    /// limits to pass, so it holds packets longest of the dropping strategies. Ignore passes
    /// packets straight through and does no reordering.
    /// </summary>
    public enum SmartJitterStrategy
    {

        /// <summary>
        /// Each packet can only be out of order for <see cref="SmartSequenceNumberJitterBufferOptions.MaximumMisorderTime"/>
        /// </summary>
        PresentationTime,

        /// <summary>
        /// Any packet can only be dropped if it has been in the Jitter Buffer for MaximumFrameAge (assuming no out of order packets)
        /// </summary>
        FrameAge,

        /// <summary>
        /// Any packet can only be dropped if it  has been in the Jitter Buffer for MaximumFrameAge AND is older than MaximumMisorderTime
        /// </summary>
        Both,

        /// <summary>
        /// Ignores the Jitter Buffer and simply passes through packets
        /// </summary>
        Ignore
    }

    /// <summary>
    /// Indicates the state of sequence for <see cref="JitterBuffer"/>
    /// </summary>
    public enum SequenceState
    {
        /// <summary>
        /// Packet sequence is okay
        /// </summary>
        SequenceOk,

        /// <summary>
        /// Packet is duplicated (same sequence number has already been processed)
        /// </summary>
        SequenceEqual,

        /// <summary>
        /// Packet was received out of order
        /// </summary>
        SequenceMisordered
    }
}
