using System;

namespace GarriTor.Rtp
{
    /// <summary>
    /// One side of an RTP stream, keyed by Ssrc, holding both the local and the remote endpoint
    /// info.
    /// </summary>
    public interface IRtpParticipant
    {
        /// <summary>
        /// Ssrc is a unqiue id for identifying each stream a session. 
        /// It is used to identify a particular source in a streamer session
        /// </summary>
        int Ssrc { get; set; }

        /// <summary>
        /// Describes this end of the stream.
        /// </summary>
        RtpParticipantInfo LocalInfo { get; set; }

        /// <summary>
        /// The Send methods deliver packets to the remote side described here.
        /// </summary>
        RtpParticipantInfo RemoteInfo { get; set; }

        bool IsStarted { get; }

        /// <summary>
        /// Attach handlers to these before Start; once it has started, packets can arrive and raise
        /// events before a late subscriber is attached.
        /// </summary>
        event EventHandler<RtcpPacketEventArgs> RtcpReceive;
        event EventHandler<RtpPacketEventArgs> RtpReceive;


        /// <summary>
        /// Starts the stream session
        /// This must be called after the UDP Client has been set
        /// If any optional handlers are provided, make sure they are assigned before calling
        /// this method. This avoids events being fired before the handler is available
        /// </summary>
        bool Start();

        /// <summary>
        /// Stops the stream session
        /// </summary>
        void Stop();


        /// <summary>
        /// Sends the RtpPacket to the remote client
        /// </summary>
        /// <param name="packet"></param>
        bool Send(RtpPacket packet);


        /// <summary>
        /// Sends the RtpFrame to the remote client
        /// </summary>
        /// <param name="frame"></param>
        void Send(RtpFrame frame);


        /// <summary>
        /// Sends the RtcpPacket to the remote client
        /// </summary>
        /// <param name="packet"></param>
        bool Send(RtcpCompoundPacket packet);


        /// <summary>
        /// Adds the ability to force send a RTCP sender report after the next Rtp Packet
        /// </summary>
        void ForceSenderReportAfterNextUpdate();

        /// <summary>
        /// Sets the Secure RTP session for server side SRTP
        /// </summary>
        /// <param name="srtpSession"></param>
        void SetSecureSession(ISRtpSession srtpSession);
    }
}
