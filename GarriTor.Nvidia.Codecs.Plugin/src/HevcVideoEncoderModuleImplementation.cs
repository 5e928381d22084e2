/*
 * Registers an HEVC encoder factory through MEF under both the video encoder and the codec module
 * contracts. It has no fields, so every request simply constructs a new HEVCEncoderAccCuda for the
 * caller to own.
 */
using GarriTor.Additional.Plugins;
using System;
using System.ComponentModel.Composition;
using System.Text;
using GarriTor.Encoder;

namespace GarriTor.Nvidia.Codecs.Plugin
{
    /// <summary>
    /// Unlike the H.264 encoder module, this one publishes "HEVC" under Implements, which is what
    /// separates the two encoder exports.
    /// </summary>
    [Export(typeof(IVideoEncoderModule))]
    [Export(typeof(ICodecModule))]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.DisplayName), "NVIDIAGPU HEVC Encoder")]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Description), "NVIDIAGPU HEVC Encoder")]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Version), "1.0")]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Vendor), MediaSuiteExtensionVendor.GarriTor)]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.OperationDomain), MediaSuiteExtensionOperationDomain.Media)]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.OperationType), MediaSuiteExtensionOperationType.Encoder)]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Implements), "HEVC")]
    public class HevcVideoEncoderModuleImplementation: IVideoEncoderModule
    {
        public IVideoEncoderBase CreateInstance()
        {
            return new HEVCEncoderAccCuda();
        }
        /// <summary>
        /// This explicit implementation serves callers that see only ICodecModule, and forwards to
        /// the typed factory so those callers also get a fresh encoder.
        /// </summary>
        ITransform ICodecModule.CreateInstance()
        {
            return this.CreateInstance();
        }
    }
}
