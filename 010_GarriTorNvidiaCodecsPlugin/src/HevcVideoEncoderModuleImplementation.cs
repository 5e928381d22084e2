using GarriTor.Additional.Plugins;
using System;
using System.ComponentModel.Composition;
using System.Text;
using GarriTor.Encoder;

namespace GarriTor.Nvidia.Codecs.Plugin
{
    /// <summary>
    /// Same exports as the H.264 encoder module. Only the Implements value "HEVC" and the names
    /// shown to users set it apart.
    /// </summary>
    [Export(typeof(IVideoEncoderModule))]
    [Export(typeof(ICodecModule))]
    [ExportMetadata(nameof(IMediaSuiteModuleExtension.DisplayName), "NVIDIAGPU HEVC Encoder")]
    [ExportMetadata(nameof(IMediaSuiteModuleExtension.Description), "NVIDIAGPU HEVC Encoder")]
    [ExportMetadata(nameof(IMediaSuiteModuleExtension.Version), "1.0")]
    [ExportMetadata(nameof(IMediaSuiteModuleExtension.Vendor), MediaSuiteExtensionVendor.GarriTor)]
    [ExportMetadata(nameof(IMediaSuiteModuleExtension.OperationDomain), MediaSuiteExtensionOperationDomain.Media)]
    [ExportMetadata(nameof(IMediaSuiteModuleExtension.OperationType), MediaSuiteExtensionOperationType.Encoder)]
    [ExportMetadata(nameof(IVideoEncoderModule.Implements), "HEVC")]
    public class HevcVideoEncoderModuleImplementation: IVideoEncoderModule
    {
        public IVideoEncoderBase CreateInstance()
        {
            return new HEVCEncoderAccCuda();
        }
        /// <summary>
        /// Forwards to the typed method so both contracts return the same encoder type.
        /// </summary>
        ITransform ICodecModule.CreateInstance()
        {
            return this.CreateInstance();
        }
    }
}
