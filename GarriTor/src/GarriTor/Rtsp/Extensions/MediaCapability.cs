using GarriTor.Decoder;
using GarriTor.Sdp;

namespace GarriTor.Rtsp.Extensions
{
    /// <summary>
    /// Holds what was learned about one track, for use when a decoder is set up for it.
    /// </summary>
    public class MediaCapability
    {
        public int Channels;
        public Codec Codec;
        public string DecoderConfig;
        public SdpAttribute fmtp;
        public int Frequency;
        public H264Metrics h264Metrics;
        public H264ParameterSet h264ParameterSet;
        public int Height;
        public RtpInfo InfoHeader;
        public int PayloadType;
        public string TrackId;
        public int Width;
        public double ClockResolution;
    }
}
