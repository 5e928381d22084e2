using System;
using GarriTor.Network;

namespace GarriTor.Rtsp
{

    /// <summary>
    /// Callback to log strings
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="logMessage"></param>
    public delegate void LogEventCallback(object sender, string logMessage);

    /// <summary>
    /// Handler for outbound packets
    /// </summary>
    /// <param name="sender">EBML Writer or Network socket that is sending the packet</param>
    /// <param name="client">The relevant client that will send the packet</param>
    /// <param name="rawData">The raw data that is about to be sent</param>
    public delegate void BeforeSendCallBack(
        object sender,
        TcpNetworkClient client,
        byte[] rawData,
        BaseMessage message,
        RtspTrackInfo associatedTrack,
        ref bool sendPacket
        );

    /// <summary>
    /// Handler for inbound packets
    /// </summary>
    /// <param name="sender">RTSP Engine or network socket </param>
    /// <param name="client">The relevant client that will send the packet</param>
    /// <param name="data">The raw packet that will be parsed</param>
    /// <param name="receivePacket">Assign false to prevent the packet being received</param>
    public delegate void BeforeReceiveCallback(
        object sender,
        TcpNetworkClient client,
        OffsetBuffer<byte> data,
        ref bool receivePacket);

    /// <summary>
    /// A type of Authentication
    /// </summary>
    public enum AuthenticationType
    {
        /// <summary>
        /// Unkown Authentication Type
        /// </summary>
        Unknown,

        /// <summary>
        /// Basic Authentication Type
        /// </summary>
        Basic,

        /// <summary>
        /// Digest Authentication Type
        /// </summary>
        Digest
    }

    /// <summary>
    /// An RTSP Message Type
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// An RTSP Request Message
        /// </summary>
        Request,

        /// <summary>
        /// An RTSP Response Message
        /// </summary>
        Response,

        /// <summary>
        /// An interleaved RTP/RTCP Message
        /// </summary>
        Interleave
    }

    /// <summary>
    /// A bitmask of the supported methods combinations for RTSP
    /// </summary>
    [Flags]
    public enum MethodType
    {
        /// <summary>
        /// PLAY
        /// </summary>
        Play = 1,
        /// <summary>
        /// RECORD
        /// </summary>
        Record = 2,

        /// <summary>
        /// PAUSE
        /// </summary>
        Pause = 4,

        /// <summary>
        /// OPTIONS
        /// </summary>
        Options = 8,

        /// <summary>
        /// DESCRIBE
        /// </summary>
        Describe = 16,

        /// <summary>
        /// SETUP
        /// </summary>
        Setup = 32,

        /// <summary>
        /// TEARDOWN
        /// </summary>
        Teardown = 64,

        /// <summary>
        /// ANNOUNCE
        /// </summary>
        Announce = 128,

        /// <summary>
        /// REDIRECT
        /// </summary>
        Redirect = 256,

        /// <summary>
        /// GET_PARAMETER
        /// </summary>
        GetParameter = 512,

        /// <summary>
        /// SET_PARAMETER
        /// </summary>
        SetParameter = 1024
    }

    /// <summary>
    /// A range request definition types
    /// </summary>
    public enum RangeDefinition
    {
        /// <summary>
        /// Keyword now defining a SMTPE time range
        /// </summary>
        Now,

        /// <summary>
        /// A interval between a start and end value
        /// </summary>
        Interval,

        /// <summary>
        /// No range has been specified
        /// </summary>
        NoRange,

        /// <summary>
        /// A utc clock range
        /// </summary>
        UtcClock

    }

    /// <summary>
    /// Handlers for sent and received RTSP Messages
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="response"></param>
    public delegate void RtspResponseReceivedCallback(object sender, RtspResponse response);
    /// <summary>
    /// proposedResponse is passed by ref, so a handler may swap in a different response object
    /// instead of only editing the one offered. The caller sees whatever it holds on return.
    /// </summary>
    public delegate void RtspRequestReceivedCallback(object sender, RtspRequest request, ref RtspResponse proposedResponse);

    /// <summary>
    /// Defines the various headers used for RTSP Negotiations
    /// </summary>
    public enum HeaderType
    {
        /// <summary>
        /// Members take implicit values from their position, starting at 0. Inserting or reordering
        /// one renumbers every member after it and breaks any integer value stored or sent
        /// elsewhere. Cseq, being 0, is also what an unset HeaderType reads as.
        /// </summary>
        Cseq,
        Accept,
        ContentType,
        /// <summary>
        /// ContentLength gives the body size in bytes, which is needed to find where a message ends
        /// on a stream connection.
        /// </summary>
        ContentLength,
        ContentBase,
        ContentLocation,
        /// <summary>
        /// Session identifies the RTSP session on the requests that follow SETUP.
        /// </summary>
        Session,
        Transport,
        Range,
        UserAgent,
        Public,
        /// <summary>
        /// RequestLine and ResponseLine stand for a message's first line rather than a named
        /// header, yet they share this enum with the headers.
        /// </summary>
        RequestLine,
        ResponseLine,
        Server,
        Date,
        Expires,
        Location,
        LastModified,
        CacheControl,
        Allow,
        Speed,
        /// <summary>
        /// WwwAuth carries the server's challenge and Authorization carries the client's reply, in
        /// the Basic or Digest form named by AuthenticationType.
        /// </summary>
        WwwAuth,
        Authorization,
        RtpInfo,
        Scale,
        Require,
        Timestamp,
        IfModifiedSince,
        EosReason,
        EventType
    }


    /// <summary>
    /// The Type of data associated with an interleaved output
    /// </summary>
    public enum InterleaveContentType
    {
        /// <summary>
        /// The associated data is signaling data
        /// </summary>
        Signaling,

        /// <summary>
        /// The associated data is payload data
        /// </summary>
        Payload,

        /// <summary>
        /// The kind of the data is not known; such a slice cannot be encoded
        /// </summary>
        Unknown
    }
}
