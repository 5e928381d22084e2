/*
 * Keeps per-connection bookkeeping for a listening RTSP server: when the connection was opened,
 * when it last sent and received data, running packet and byte counts, the two endpoints and an
 * identifier. The object only stores values. Counters and timestamps change only when the owner of
 * the connection assigns them through the public setters, and no validation happens here.
 * Construction stamps the creation time and marks both message times as not yet happened.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Information about currently established RTSP Listening Server Connections
    /// </summary>
    public class RtspConnectionInfo
    {
        /// <summary>
        /// Set in the constructor from the UTC clock, so connection age should be computed against
        /// DateTime.UtcNow rather than local time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private DateTime creationTime;

        /// <summary>
        /// Holds DateTime.MinValue until a message is recorded, so subtracting it from the current
        /// time gives a very large span rather than a real idle time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private DateTime lastReceivedMessage;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime lastSentMessage;

        /// <summary>
        /// Counters start at zero by default and change only when a caller assigns a new value
        /// through the property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int packetsReceived;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int packetsSent;

        /// <summary>
        /// Byte totals are 32-bit ints, so they range up to int.MaxValue, about 2.1 billion bytes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bytesReceived;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bytesSent;

        /// <summary>
        /// Both endpoints stay null until assigned. They are typed as the abstract EndPoint, so
        /// reading an address and port needs a cast to a concrete type such as IPEndPoint.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Net.EndPoint remoteEndpoint;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Net.EndPoint localEndpoint;

        /// <summary>
        /// Null until the owner assigns one; nothing here ensures it is unique.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string id;
        /// <summary>
        /// Time the connection was created
        /// </summary>
        public DateTime CreationTime
        {
            get
            {
                return creationTime;
            }
            set
            {
                creationTime = value;
            }
        }
        /// <summary>
        /// Last RTSP Data received
        /// </summary>
        public DateTime LastReceivedMessage
        {
            get
            {
                return lastReceivedMessage;
            }
            set
            {
                lastReceivedMessage = value;
            }
        }
        /// <summary>
        /// Last RTSP Data sent
        /// </summary>
        public DateTime LastSentMessage
        {
            get
            {
                return lastSentMessage;
            }
            set
            {
                lastSentMessage = value;
            }
        }
        /// <summary>
        /// Amount of RTSP Packets received
        /// </summary>
        public int PacketsReceived
        {
            get
            {
                return packetsReceived;
            }
            set
            {
                packetsReceived = value;
            }
        }
        /// <summary>
        /// Amount of RTSP Packets sent
        /// </summary>
        public int PacketsSent
        {
            get
            {
                return packetsSent;
            }
            set
            {
                packetsSent = value;
            }
        }
        /// <summary>
        /// Amount of RTSP Bytes received
        /// </summary>
        public int BytesReceived
        {
            get
            {
                return bytesReceived;
            }
            set
            {
                bytesReceived = value;
            }
        }
        /// <summary>
        /// Amount of RTSP Bytes Sent
        /// </summary>
        public int BytesSent
        {
            get
            {
                return bytesSent;
            }
            set
            {
                bytesSent = value;
            }
        }
        /// <summary>
        /// Remote endpoint the connection was established with
        /// </summary>
        public System.Net.EndPoint RemoteEndpoint
        {
            get
            {
                return remoteEndpoint;
            }
            set
            {
                remoteEndpoint = value;
            }
        }
        /// <summary>
        /// Local endpoint the connection was established with
        /// </summary>
        public System.Net.EndPoint LocalEndpoint
        {
            get
            {
                return localEndpoint;
            }
            set
            {
                localEndpoint = value;
            }
        }
        /// <summary>
        /// Id of this connection.
        /// </summary>
        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Only the time fields are initialised explicitly; counters, endpoints and Id keep their
        /// default values of zero or null.
        /// </summary>
        public RtspConnectionInfo()
        {
            // Using UTC keeps the creation time from shifting with time zone or daylight-saving
            // changes.
            creationTime = DateTime.UtcNow;
            // Both message times use MinValue as a marker for never, which is distinct from any
            // real timestamp.
            lastReceivedMessage = DateTime.MinValue;
            lastSentMessage = DateTime.MinValue;
        }
    }
}
