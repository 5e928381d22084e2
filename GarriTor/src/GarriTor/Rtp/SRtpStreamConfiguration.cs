/*
 * Carries the settings for one SRTP stream: direction, source type, SSRC, key buffer and crypto
 * suite.
 */
using System;

namespace GarriTor.Rtp
{
    public class SRtpStreamConfiguration
    {
        public SRtpStreamDirection Direction { get; set; }
        public SRtpSynchronizationSourceType SynchronizationSourceType { get; set; }
        public Int32 Ssrc { get; set; }
        public OffsetBuffer<Byte> Key { get; set; }
        public CryptoSuite Suite { get; set; }
    }
}
