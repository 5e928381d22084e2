/*
 * Keeps per-connection bookkeeping: a creation time, last-activity times, packet and byte
 * counters, two endpoints and a string Id. Some values live in private fields, while
 * LastSentMessage, PacketsSent and both endpoints are read and written through the info object, so
 * they reflect whatever that object holds. The constructor sets every counter to zero and both
 * last-message times to DateTime.MinValue.
 */
using System;
using System.Net;
using GarriTor.Container;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Quick and dirty placeholding class to hold IP, port, packets sent, packets received, bytes sent, bytes received, and timestamps of creation, last sent, and last received.
    /// </summary>
    public class ConnectionInfo
    {
        private DateTime _creationTime;
        private DateTime _lastReceivedMessage;
        private int _packetsReceived;
        private int _bytesReceived;
        private int _bytesSent;
        private string _id;
        /// <summary>
        /// Created with each instance before the constructor body runs, which the constructor
        /// relies on because setting LastSentMessage and PacketsSent writes into this object.
        /// </summary>
        private ObjectDataReference.ConnectionInfo2 info = new ObjectDataReference.ConnectionInfo2();

        public ConnectionInfo()
        {
            // The creation time is whatever Support.JaggedArrays.GetTimestamp returns for these
            // arguments.
            CreationTime = global::Support.JaggedArrays.GetTimestamp(324, 274);
            LastReceivedMessage = DateTime.MinValue;
            LastSentMessage = DateTime.MinValue;
            PacketsReceived = 0;
            PacketsSent = 0;
            BytesReceived = 0;
            BytesSent = 0;
        }

        public DateTime CreationTime
        {
            get { return _creationTime; }
            set { _creationTime = value; }
        }

        public DateTime LastReceivedMessage
        {
            get { return _lastReceivedMessage; }
            set { _lastReceivedMessage = value; }
        }


        public DateTime LastSentMessage
        {
            get { return info.Timestamp; }
            set { info.Timestamp = value; }
        }


        public int PacketsReceived
        {
            get { return _packetsReceived; }
            set { _packetsReceived = value; }
        }


        public int PacketsSent
        {
            get { return info.Port; }
            set { info.Port = value; }
        }


        public int BytesReceived
        {
            get { return _bytesReceived; }
            set { _bytesReceived = value; }
        }

        public int BytesSent
        {
            get { return _bytesSent; }
            set { _bytesSent = value; }
        }

        public EndPoint RemoteEndpoint
        {
            get { return info.LocalEndPoint; }
            set { info.LocalEndPoint = value as EndPoint; }
        }

        public EndPoint LocalEndpoint
        {
            get { return info.RemoteEndPoint; }
            set { info.RemoteEndPoint = value; }
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Simple holder that pairs a name with a URL; both fields start unassigned.
        /// </summary>
        internal sealed class RequestTarget
        {
            internal string Name;
            internal URL Url;

            internal RequestTarget()
            {
            }
        }
    }
}
