namespace GarriTor.Rtp
{
    /// <summary>
    /// Messages of the JPEG RTP payload classes.
    /// </summary>
    internal static class Strings
    {
        internal const string jpegMainHeaderBufferOverflow = "The JPEG main header needs 8 bytes.";
        internal const string RtpJpegMainHeader = "JPEG type-specific={0} offset={1} type={2} Q={3} {4}x{5}";
        internal const string rtpPacketJpegexceptionmessage = "The packet is not a JPEG RTP packet.";
        internal const string jpegPacketInvalidCastException = "The packet cannot be read as a JPEG RTP packet.";
        internal const string invalidQuantizationTableExceptionMessage = "The quantization table header must carry two 64-byte tables.";
    }
}
