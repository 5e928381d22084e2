namespace GarriTor.Rtp
{
    /// <summary>
    /// H265 Nal extension
    /// </summary>
    enum H265RtpNaluType
    {

        /// <summary>
        /// Single NAL Unit
        /// </summary>
        SingleUnit = 1,

        /// <summary>
        /// AP (Aggregation Packets)
        /// </summary>
        AggregationPacketsUnit = 48,

        /// <summary>
        /// FU (Fragmentation Unit)
        /// </summary>
        FragmentationUnit = 49,

        /// <summary>
        /// PACI (PayloadHdr Extension Unit)
        /// </summary>
        PaCiUnit = 50
    }
}
