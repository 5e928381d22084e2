/*
 * Registers an H.264 encoder factory through MEF under both the video encoder and the codec module
 * contracts. The class is stateless, and every request returns a new H264EncoderAccCuda, so
 * callers never share an encoder.
 */
using GarriTor.Additional.Plugins;
using System;
using System.ComponentModel.Composition;
using System.Text;
using GarriTor.Encoder;

namespace GarriTor.Nvidia.Codecs.Plugin
{
    /// <summary>
    /// The "Implements" value "H264" is the same key the decoder module publishes, while
    /// OperationType tells the two apart.
    /// </summary>
    [Export(typeof(IVideoEncoderModule))]
    [Export(typeof(ICodecModule))]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.DisplayName), "NVIDIAGPU H.264 Encoder")]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Description), "Implementing H.264 support on CUDA capable hardware.")]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Version), "1.0")]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Vendor), MediaSuiteExtensionVendor.GarriTor)]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.OperationDomain), MediaSuiteExtensionOperationDomain.Media)]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.OperationType), MediaSuiteExtensionOperationType.Encoder)]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Implements), "H264")]
    public class H264VideoEncoderModuleImplementation: IVideoEncoderModule
    {
        public IVideoEncoderBase CreateInstance()
        {
            return new H264EncoderAccCuda();
        }
        /// <summary>
        /// Bridges the generic ICodecModule contract to the typed factory above, so both contracts
        /// always produce a separate instance.
        /// </summary>
        ITransform ICodecModule.CreateInstance()
        {
            return this.CreateInstance();
        }
    }
}
