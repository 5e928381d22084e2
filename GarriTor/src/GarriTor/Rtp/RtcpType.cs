namespace GarriTor.Rtp
{
    /// <summary>
    /// An RTCP Packet Type
    /// </summary>
    public enum RtcpType
    {
        /// <summary>
        /// Sender Report
        /// </summary>
        SenderReport = 200,

        /// <summary>
        /// Receiver Report
        /// </summary>
        ReceiverReport = 201,

        /// <summary>
        /// Source Description
        /// </summary>
        SourceDescription = 202,

        /// <summary>
        /// Bye
        /// </summary>
        Bye = 203,

        /// <summary>
        /// Application defined packet
        /// </summary>
        App = 204,
    }
}
