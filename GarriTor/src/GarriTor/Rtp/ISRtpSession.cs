namespace GarriTor.Rtp
{
    /// <summary>
    /// The secure RTP session class. 
    /// Supports both SRTP and SRTCP and provides several cipher options. 
    /// The class needs to be allocated with a memory "policy" template.
    /// Most policies are pre-built in the CryptoPolicy static class.
    /// </summary>
    public interface ISRtpSession
    {
        /// <summary>
        /// Adds a stream to the secure RTP session.
        /// A stream represents a RTP session.
        /// </summary>
        /// <param name="streamConfiguration">Configuration for the stream to be added</param>
        /// <returns></returns>
        SRtpStatusCode AddStream(SRtpStreamConfiguration streamConfiguration);

        /// <summary>
        /// Removes an SRTP stream from the session.
        /// </summary>
        /// <param name="streamConfiguration">Stream configuration to be removed from the session. Only SSRC is needed in the configuration.</param>
        /// <returns></returns>
        SRtpStatusCode RemoveStream(SRtpStreamConfiguration streamConfiguration);

        /// <summary>
        /// Encrypt RTP or RTCP data
        /// </summary>
        /// <param name="packet">Data to be encrypted. Must contain space at the end for the authentication tag.
        /// The OffsetBuffer offset must mark the beginning of the RTP data.</param>
        /// <param name="isRtcp">True if the data passed is RTCP, false if it is RTP</param>
        SRtpStatusCode Protect(ref OffsetBuffer<byte> packet, bool isRtcp);

        /// <summary>
        /// Encrypt an RTP packet.
        /// </summary>
        /// <param name="packet">The RTP packet to be encrypted. Buffer must have space at the end for the authentication tag</param>
        SRtpStatusCode Protect(ref RtpPacket packet);

        /// <summary>
        /// Encrypt an RTCP compound packet.
        /// </summary>
        /// <param name="packet">The RTCP compound packet to be encrypted. Buffer must have space at the end for the authentication tag</param>
        SRtpStatusCode Protect(ref RtcpCompoundPacket packet);



        /// <summary>
        /// Decrypt RTP or RTCP data.
        /// </summary>
        /// <param name="packet">Data to be decrypted. Buffer should not include a final authentication tag.
        /// The OffsetBuffer offset must mark the beginning of the RTP data.</param>
        /// <param name="isRtcp">True if the data passed is RTCP, false if it is RTP</param>
        SRtpStatusCode UnProtect(ref OffsetBuffer<byte> packet, bool isRtcp);

        /// <summary>
        /// Decrypt an RTP packet.
        /// </summary>
        /// <param name="packet">The RTP packet to be decrypted. Buffer should not include a final authentication tag.</param>
        SRtpStatusCode UnProtect(ref RtpPacket packet);

        /// <summary>
        /// Decrypts an RTCP compound packet.
        /// </summary>
        /// <param name="packet">The RTCP compound packet to be decrypted. Buffer should not include a final authentication tag.</param>
        SRtpStatusCode UnProtect(ref RtcpCompoundPacket packet);
    }
}
