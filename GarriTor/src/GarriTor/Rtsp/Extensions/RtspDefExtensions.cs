using System;
using System.Collections.Generic;

namespace GarriTor.Rtsp.Extensions
{
    /// <summary>
    /// A delegate to support logging
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="logMessage"></param>
    public delegate void OnLog(RtspPrimitives sender, string logMessage);

    /// <summary>
    /// A delegate to support interleaved data
    /// </summary>
    /// <param name="Sender"></param>
    /// <param name="slice"></param>
    public delegate void OnInterleaveData(RtspSession Sender, InterleaveSlice slice);

    /// <summary>
    /// A delegate to support interleaved data of a sub stream
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="slice"></param>
    public delegate void OnSubStreamInterleaveData(RtspSubStream sender, InterleaveSlice slice);

    /// <summary>
    /// A delegate to support end of stream indications
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="mostRecentTimestamp"></param>
    public delegate void OnSubStreamEndOfStreamIndication(RtspSubStream sender, UInt32 mostRecentTimestamp);

    /// <summary>
    /// Enumeration Defining the Various Types of Content
    /// </summary>
    public enum MediaStreamType
    {
        /// <summary>
        /// Undefined Stream For Now
        /// </summary>
        Undefined,
        /// <summary>
        /// Live Streaming
        /// </summary>
        Live,
        /// <summary>
        /// Video On Demand Streaming
        /// </summary>
        Vod
    }

    /// <summary>
    /// This Enumeration Defines the Unicast And Multicast Methods For Receiving Data For
    /// Course Of An Rtp Streaming Session
    /// </summary>
    public enum DeliveryMethod
    {
        /// <summary>
        /// Multicast Delivery Will Be Used For Rtp Receival
        /// </summary>
        Multicast,
        /// <summary>
        /// Unicast Delivery Will Be Used For Rtp Receival
        /// </summary>
        Unicast,
        /// <summary>
        /// Tcp Interleave Will Be Used For Rtp Receival
        /// </summary>
        TcpInterleave,
        /// <summary>
        /// Rtsp Over Http Will Be Used Rtp Receival
        /// </summary>
        RtspOverHttp

    }

    /// <summary>
    /// Type Of Data Associated With A Context Call Back
    /// Supports Future Expansion
    /// </summary>
    public enum CustomDataType
    {
        /// <summary>
        /// A Varaint Timer Call Back Context
        /// </summary>
        Context
    }

    /// <summary>
    /// Callback delegate to indicate the reception of an RTSP response
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="response"></param>
    public delegate void RtspResponseReceivedCallback(object sender, RtspResponse response);

    /// <summary>
    /// A set of interleaved data slices
    /// </summary>
    public delegate void RtspInterLeaveDataCallback(RtspPrimitives sender, IEnumerable<InterleaveSlice> slices);
}
