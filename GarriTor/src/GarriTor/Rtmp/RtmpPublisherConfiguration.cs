/*
 * Carries RTMP publishing settings and an exception type whose only content is a text message.
 */
using System;
using System.Net;
using GarriTor.Encoder;

namespace GarriTor.Rtmp
{
    public class RtmpException : Exception
    {
        public RtmpException(String errorMessage)
            : base(errorMessage)
        {
        }
    }

    /// <summary>
    /// Only holds values; none of them is checked or given a default here.
    /// </summary>
    public class RtmpPublisherConfiguration
    {
        public String ServerUrl { get; set; }
        public String ServerPath { get; set; }
        public NetworkCredential Credentials { get; set; }
        public VideoEncoderConfiguration VideoConfiguration { get; set; }
        public AudioEncoderConfiguration AudioConfiguration { get; set; }
    }
}
