/*
 * H264 decoder settings adding hardware acceleration, GPU device choice and a Scraping switch to
 * the shared base; only the empty constructor sets their starting values.
 */
using GarriTor.Encoder;
using System.Runtime;
using System.ComponentModel;

namespace GarriTor.Decoder
{
    public class H264VideoDecoderConfiguration : VideoDecoderConfiguration
    {
        public H264VideoDecoderConfiguration()
            : base(Codec.H264)
        {
            this.HardwareAccelerated = false; //defaultValue = false;
            this.Scraping = false; //defaultValue = false;
            this.GpuDeviceId = -1;

        }

        /// <summary>
        /// Leaves the three properties at their type defaults, so GpuDeviceId is 0 here rather than
        /// -1; the DefaultValue attributes assign nothing.
        /// </summary>
        public H264VideoDecoderConfiguration(H264VideoEncoderConfiguration encoderConfiguration) : base(encoderConfiguration)
        {

        }

        [DefaultValue(false)]
        public bool HardwareAccelerated { get; set; }

        [DefaultValue(-1)]
        public int GpuDeviceId { get; set; }

        [DefaultValue(false)]
        public bool Scraping { get; set; }
    }
}
