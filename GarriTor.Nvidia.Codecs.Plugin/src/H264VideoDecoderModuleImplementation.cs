/*
 * Registers an H.264 decoder factory through MEF, so a host can discover it either as a video
 * decoder module or as a generic codec module. The class holds no state, and each creation call
 * builds a fresh H264DecoderAccCuda.
 */
using GarriTor.Additional.Plugins;
using System;
using System.ComponentModel.Composition;
using System.Text;
using GarriTor.Decoder;

namespace GarriTor.Nvidia.Codecs.Plugin
{
    /// <summary>
    /// The metadata keys come from nameof on IMediaSuiteModuleInfo, so they match the property
    /// names of that metadata view.
    /// </summary>
    [Export(typeof(IVideoDecoderModule))]
    [Export(typeof(ICodecModule))]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.DisplayName), "NVIDIAGPU H.264 Decoder")]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Description), "NVIDIAGPU H.264 Decoder")]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Version), "1.0")]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Vendor), MediaSuiteExtensionVendor.GarriTor)]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.OperationDomain), MediaSuiteExtensionOperationDomain.Media)]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.OperationType), MediaSuiteExtensionOperationType.Decoder)]
    [ExportMetadata(nameof(IMediaSuiteModuleInfo.Implements), "H264")]
    public class H264VideoDecoderModuleImplementation: IVideoDecoderModule
    {
        public IVideoDecoderBase CreateInstance()
        {
            return new H264DecoderAccCuda();
        }
        /// <summary>
        /// Callers holding only ICodecModule reach this explicit implementation, which forwards to
        /// the typed overload and so also gets a new decoder.
        /// </summary>
        ITransform ICodecModule.CreateInstance()
        {
            return this.CreateInstance();
        }
    }
}
