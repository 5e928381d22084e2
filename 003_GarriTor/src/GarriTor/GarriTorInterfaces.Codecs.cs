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
}
