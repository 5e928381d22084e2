/*
 * Carries the per-track RTSP setup state: channel and transport flags, UDP server ports, multicast
 * group endpoints, SDP media and owner address, payload type, sync source, track URL and RTP info
 * header. Each property is a plain get/set over a private field, with no validation and no link
 * between properties, so a presence flag does not change when the value it goes with is set.
 * Backing fields are hidden from the editor and debugger so only the properties appear there.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using GarriTor.Sdp;

namespace GarriTor.Rtsp
{
    public sealed class RtspTrackInfo : TrackInfo
    {
        /// <summary>
        /// Public field rather than a property, so assigning it does not set SyncSourceProvided,
        /// which is kept separately; it defaults to 0, so a 0 here alone does not show whether a
        /// value was given.
        /// </summary>
        public int SyncSource;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte _channelId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool _interleavePresent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private SdpMedia _mediaAttribute;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IPEndPoint _multicastGroupRtcpEndpoint;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IPEndPoint _multicastGroupRtpEndpoint;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool _multicastPresent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private IPAddress _sdpSessionOwnerAddress;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _syncSourceProvided;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Url _trackUrl;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int _udpRtcpServerPort;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int _udpRtpServerPort;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int _payloadType;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RtpInfo _infoHeader;


        /// <summary>
        /// Stored as a byte, so any channel value is limited to 0 to 255; setting it does not set
        /// InterleavePresent.
        /// </summary>
        public byte ChannelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }

        /// <summary>
        /// Plain flag, false by default and not derived from ChannelId.
        /// </summary>
        public bool InterleavePresent
        {
            get { return _interleavePresent; }
            set { _interleavePresent = value; }
        }

        public SdpMedia MediaAttribute
        {
            get { return _mediaAttribute; }
            set { _mediaAttribute = value; }
        }

        /// <summary>
        /// Both multicast endpoints stay null until assigned, and MulticastPresent is not inferred
        /// from them.
        /// </summary>
        public IPEndPoint MulticastGroupRtcpEndpoint
        {
            get { return _multicastGroupRtcpEndpoint; }
            set { _multicastGroupRtcpEndpoint = value; }
        }

        public IPEndPoint MulticastGroupRtpEndpoint
        {
            get { return _multicastGroupRtpEndpoint; }
            set { _multicastGroupRtpEndpoint = value; }
        }

        public bool MulticastPresent
        {
            get { return _multicastPresent; }
            set { _multicastPresent = value; }
        }

        public IPAddress SdpSessionOwnerAddress
        {
            get { return _sdpSessionOwnerAddress; }
            set { _sdpSessionOwnerAddress = value; }
        }

        public bool SyncSourceProvided
        {
            get { return _syncSourceProvided; }
            set { _syncSourceProvided = value; }
        }

        public Url TrackUrl
        {
            get { return _trackUrl; }
            set { _trackUrl = value; }
        }

        /// <summary>
        /// Ports are plain ints with no range check and read 0 until set.
        /// </summary>
        public int UdpRtcpServerPort
        {
            get { return _udpRtcpServerPort; }
            set { _udpRtcpServerPort = value; }
        }

        public int UdpRtpServerPort
        {
            get { return _udpRtpServerPort; }
            set { _udpRtpServerPort = value; }
        }

        /// <summary>
        /// Unvalidated int; reads 0 when never assigned.
        /// </summary>
        public int PayloadType
        {
            get { return _payloadType; }
            set { _payloadType = value; }
        }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public RtpInfo InfoHeader
        {
            get { return _infoHeader; }
            set { _infoHeader = value; }
        }
    }
}
