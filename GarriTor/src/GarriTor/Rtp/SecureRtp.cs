namespace GarriTor.Rtp
{
    /// <summary>
    /// A cryptographic suite to be used for encryption and authentication
    /// </summary>
    public enum CryptoSuite
    {
        /// <summary>
        /// An unknown suite
        /// </summary>
        Unknown,

        /// <summary>
        /// Suite with AES128 Counter Mode encryption and HMAC SHA1 authentication, 80 bit tag
        /// </summary>
        AES_CM_128_HMAC_SHA1_80,

        /// <summary>
        /// Suite with AES128 Counter Mode encryption and HMAC SHA1 authentication, 32 bit tag
        /// </summary>
        AES_CM_128_HMAC_SHA1_32,

        /// <summary>
        /// Suite with Eight-bit Counter Mode encryption and HMAC SHA1 authentication,  80 bit tag
        /// </summary>
        F8_128_HMAC_SHA1_80
    }

    /// <summary>
    /// The status code for <see cref="ISRtpSession"/> operations
    /// </summary>
    public enum SRtpStatusCode
    {
        /// <summary>Success</summary>
        StatusOk,
        /// <summary>Unspecified failure.</summary>
        StatusFail,
        /// <summary>Unsupported parameter.</summary>
        StatusBadParam,
        /// <summary>Couldn't allocate memory.</summary>
        StatusAllocFail,
        /// <summary>Couldn't deallocate properly.</summary>
        StatusDeallocFail,
        /// <summary>Couldn't initialize.</summary>
        StatusInitFail,
        /// <summary>Can't process as much data as requested.</summary>
        StatusTerminus,
        /// <summary>Authentication failure.</summary>
        StatusAuthFail,
        /// <summary>Cipher failure.</summary>
        StatusCipherFail,
        /// <summary>Replay check failed (bad index).</summary>
        StatusReplayFail,
        /// <summary>Replay check failed (index too old).</summary>
        StatusReplayOld,
        /// <summary>Algorithm failed test routine.</summary>
        StatusAlgoFail,
        /// <summary>Unsupported operation.</summary>
        StatusNoSuchOp,
        /// <summary>No appropriate context found.</summary>
        StatusNoCtx,
        /// <summary>Unable to perform desired validation.</summary>
        StatusCantCheck,
        /// <summary>Can't use key any more.</summary>
        StatusKeyExpired,
        /// <summary>Error in use of socket.</summary>
        StatusSocketErr,
        /// <summary>Error in use POSIX signals.</summary>
        StatusSignalErr,
        /// <summary>Nonce check failed.</summary>
        StatusNonceBad,
        /// <summary>Couldn't read data.</summary>
        StatusReadFail,
        /// <summary>Couldn't write data.</summary>
        StatusWriteFail,
        /// <summary>Error parsing data.</summary>
        StatusParseErr,
        /// <summary>Error encoding data.</summary>
        StatusEncodeErr,
        /// <summary>Error while using semaphores.</summary>
        StatusSemaphoreErr,
        /// <summary>Error while using pfkey.</summary>
        StatusPfkeyErr
    }

    /// <summary>
    /// The direction a stream is operating on the RTP session
    /// </summary>
    public enum SRtpStreamDirection
    {
        /// <summary>
        /// Packets are being received, authenticated, decrypted from an external (sender) location
        /// </summary>
        Inbound,

        /// <summary>
        /// Packets are being protected, encrypted, and transmitted to an external (receiver) location
        /// </summary>
        Outbound
    }

    /// <summary>
    /// A synchronization source type
    /// </summary>
    public enum SRtpSynchronizationSourceType
    {
        /// <summary>
        /// Synchronization Source (SSRC) is specified with a value.
        /// </summary>
        Specific = 1,

        /// <summary>
        /// Synchronization Source (SSRC) should be auto-detected from inbound stream. Valid only for Inbound streams. SRTP/C library should internally detect SSRC from inbound packets
        /// </summary>
        InboundAny = 2
    }

    /// <summary>
    /// Chunk types for SDES Messages in SRTP
    /// </summary>
    enum ChunkType
    {
        /// <summary>
        /// Endpoint Identifier,CNAME Identifier
        /// </summary>
        SdesCname = 1,

        /// <summary>
        /// User name
        /// </summary>
        SdesName,

        /// <summary>
        /// Electronic mail address
        /// </summary>
        SdesEmail,

        /// <summary>
        /// Phone number
        /// </summary>
        SdesPhone,

        /// <summary>
        /// Geographic user location
        /// </summary>
        SdesLoc,

        /// <summary>
        /// Application or tool name
        /// </summary>
        SdesTool,

        /// <summary>
        /// Notice/status
        /// </summary>
        SdesNote,

        /// <summary>
        /// Private extensions
        /// </summary>
        SdesPriv
    }
}
