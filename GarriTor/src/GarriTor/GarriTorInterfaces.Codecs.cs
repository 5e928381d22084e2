namespace GarriTor
{
    namespace Additional.Plugins
    {
        using GarriTor.Encoder;
        using GarriTor.Decoder;

        /// <summary>
        /// This redeclares CreateInstance with a narrower return type, so it hides the ICodecModule
        /// member. An implementation has to provide both.
        /// </summary>
        public interface IVideoDecoderModule : ICodecModule, IMediaSuiteModuleExtension
        {
            IVideoDecoderBase CreateInstance();
        }

        public interface IVideoEncoderModule : ICodecModule, IMediaSuiteModuleExtension
        {
            IVideoEncoderBase CreateInstance();
        }
    }

    namespace Decoder
    {
        using System;

        /// <summary>
        /// A video decoder: Init before Transform; decoded pictures go to OutputQueue.
        /// </summary>
        public interface IVideoDecoderBase : ITransform, IDisposable
        {
            VideoDecoderConfiguration Init(VideoDecoderConfiguration configuration);
            void SetBufferProvider(LockableOffsetBufferProvider<OffsetBuffer<byte>> ringBuffer);
            VideoFrameType Predict(MediaBuffer<byte> inputBuffer);
        }
    }

    namespace Encoder
    {
        using System;

        /// <summary>
        /// A video encoder: Init before Transform; encoded frames go to OutputQueue.
        /// </summary>
        public interface IVideoEncoderBase : ITransform, IDisposable
        {
            Codec Codec { get; }
            VideoEncoderConfiguration Init(VideoEncoderConfiguration configuration);
            void SetBufferProvider(LockableOffsetBufferProvider<OffsetBuffer<byte>> ringBuffer);
            MediaBuffer<byte> GetDecoderConfigurationInfo();
        }
    }
}
