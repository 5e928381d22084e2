using System.Net;

namespace GarriTor.Rtp
{

    /// <summary>
    /// Event that is raised when a RTP Packet is correctly received
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="participant"></param>
    /// <param name="packet"></param>
    /// <param name="rawPacket"></param>
    /// <param name="remoteEndpoint"></param>
    public delegate void RtpReceiverRtpPacketHandler(object sender, IRtpParticipant participant, RtpPacket packet, OffsetBuffer<byte> rawPacket, EndPoint remoteEndpoint);

    /// <summary>
    /// Event that is raised when a RTCP Packet is correctly received
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="participant"></param>
    /// <param name="packet"></param>
    /// <param name="rawPacket"></param>
    /// <param name="remoteEndpoint"></param>
    public delegate void RtpReceiverRtcpPacketHandler(object sender, IRtpParticipant participant, RtcpCompoundPacket packet, OffsetBuffer<byte> rawPacket, EndPoint remoteEndpoint);

    /// <summary>
    /// Session-level RTCP handler. Unlike RtpReceiverRtcpPacketHandler, it also takes an
    /// RtpReceiver argument, so one handler can tell the receivers apart. rawPacket keeps the
    /// unparsed bytes alongside the parsed compound packet.
    /// </summary>
    public delegate void RtpSessionRtcpPacketHandler(object sender, RtpReceiver receiver, IRtpParticipant participant, RtcpCompoundPacket packet, OffsetBuffer<byte> rawPacket, EndPoint remoteEndpoint);


}
