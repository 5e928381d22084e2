/*
 * H265 decoder settings whose worker thread count starts at the machine's processor count, e.g. 8
 * on an eight-core host.
 */
using GarriTor.Encoder;
using System;
using System.Text;

namespace GarriTor.Decoder
{
    public class H265VideoDecoderConfiguration : VideoDecoderConfiguration
    {
        public H265VideoDecoderConfiguration()
            : base(Codec.H265)
        {
            this.WppWorkerThreads = Environment.ProcessorCount;
        }
        public int WppWorkerThreads { get; set; }
    }
}
