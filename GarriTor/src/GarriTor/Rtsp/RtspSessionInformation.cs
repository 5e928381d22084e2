using System.Net;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Holds the per-session details of one streaming session; all values start unset, and nothing
    /// here checks that they agree with each other.
    /// </summary>
    public sealed class RtspSessionInformation
    {
        /// <summary>
        /// constructor
        /// </summary>
        public RtspSessionInformation()
        {

        }

        /// <summary>
        /// gets or sets the AggregateUrl
        /// </summary>
        public Url AggregateUrl { get; set; }

        /// <summary>
        /// Gets or sets the BaseUrl
        /// </summary>
        public Url BaseUrl { get; set; }

        /// <summary>
        /// Gets or sets the request url
        /// </summary>
        public Url RequestUrl { get; set; }


        /// <summary>
        /// Gets or sets the session id
        /// </summary>
        public string SessionId { get; set; }


        /// <summary>
        /// gets / sets the proxy endpoint
        /// </summary>
        public EndPoint ProxyEndpoint { get; set; }
    }
}
