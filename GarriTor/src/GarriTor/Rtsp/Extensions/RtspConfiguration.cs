using System.Collections.Generic;
using System.Net;

namespace GarriTor.Rtsp.Extensions
{
    /// <summary>
    /// Represent client-side rtsp configuration
    /// </summary>
    public class RtspConfiguration
    {
        /// <summary>
        /// Creates an empty modifier list so callers can add to it without a null check, and turns
        /// the RTCP interleave channel on by default.
        /// </summary>
        public RtspConfiguration()
        {
            // Starts empty; a configuration with no modifiers carries no transport changes.
            TransportModifiers = new List<TransportModifier>();
            UseRtcpInterleaveChannel = true;
        }

        /// <summary>
        /// Has no initializer here, so it starts at zero; nothing in this class reads or advances
        /// it.
        /// </summary>
        public uint NextInterleaveChannel;
        /// <summary>
        /// Gets or sets the password used when accessing rtsp resourceand need authentication.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password;
        /// <summary>
        /// Gets or sets the remote endpoint.
        /// </summary>
        /// <value>
        /// The remote endpoint.
        /// </value>
        public EndPoint RemoteEndpoint;
        /// <summary>
        /// Gets or sets the rtsp resource URI.
        /// </summary>
        /// <value>
        /// The rtsp resource URI.
        /// </value>
        public Url RtspResourceUri;
        /// <summary>
        /// Gets the transport modifiers to which this configuration is linked.
        /// </summary>
        /// <value>
        /// The transport modifiers.
        /// </value>
        public List<TransportModifier> TransportModifiers;
        /// <summary>
        /// Gets or sets the username used when accessing rtsp resource and need authentication.
        /// </summary>
        /// <value>
        /// The username.
        /// </value>
        public string UserName;
        /// <summary>
        /// Gets or sets a value indicating whether [use RTCP interleave channel].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use RTCP interleave channel]; otherwise, <c>false</c>.
        /// </value>
        public bool UseRtcpInterleaveChannel;
    }
}
