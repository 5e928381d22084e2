// Stand-in for the GPU codecs that the AMD, Intel and NVIDIA plug-ins (008-010) create. The real ones
// drive the vendors' SDKs (AMF, Quick Sync, NVENC/NVDEC) on the graphics card; this machine has none,
// so each one reports CodecOperationStatus.HardwareNotSupported from Init and Transform and queues nothing.
namespace GarriTor.Encoder
{
    public abstract class GpuVideoEncoder : AVideoEncoderBase
    {
        protected GpuVideoEncoder(Codec codec)
        {
            Codec = codec;
        }

        public override VideoEncoderConfiguration Init(VideoEncoderConfiguration configuration)
        {
            this.configuration = configuration;
            configuration.InitializationStatus = CodecOperationStatus.HardwareNotSupported;
            return configuration;
        }

        public override CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer)
        {
            return CodecOperationStatus.HardwareNotSupported;
        }

        public override MediaBuffer<byte> GetDecoderConfigurationInfo()
        {
            return null;
        }

        public override void Dispose()
        {
        }
    }

    public class H264EncoderAccAMD : GpuVideoEncoder
    {
        public H264EncoderAccAMD() : base(Codec.H264) { }
    }

    public class H264EncoderAccCuda : GpuVideoEncoder
    {
        public H264EncoderAccCuda() : base(Codec.H264) { }
    }

    public class HEVCEncoderAccCuda : GpuVideoEncoder
    {
        public HEVCEncoderAccCuda() : base(Codec.H265) { }
    }
}

namespace GarriTor.Decoder
{
    public abstract class GpuVideoDecoder : AVideoDecoderBase
    {
        public override VideoDecoderConfiguration Init(VideoDecoderConfiguration configuration)
        {
            base.Init(configuration);
            configuration.InitializationStatus = CodecOperationStatus.HardwareNotSupported;
            return configuration;
        }

        public override CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer)
        {
            return CodecOperationStatus.HardwareNotSupported;
        }

        public override VideoFrameType Predict(MediaBuffer<byte> inputBuffer)
        {
            return VideoFrameType.Unknown;
        }

        public override void Dispose()
        {
        }
    }

    public class H264DecoderAccIntel : GpuVideoDecoder
    {
    }

    public class H264DecoderAccCuda : GpuVideoDecoder
    {
    }
}
