/*
 * Exposes, through MEF, a factory that builds H264DecoderAccIntel decoders, along with metadata
 * describing it as an H.264 decoder. The class is exported under both the video decoder and the
 * generic codec contracts. Both creation paths return a new decoder on every call, so instances
 * share no state.
 */
using System;
using System.ComponentModel.Composition;
using System.Text;

namespace GarriTor.Intel.Codecs.Plugin
{
    /// <summary>
    /// One type is registered under two contracts, and the metadata is identical for both.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(GarriTor.Additional.Plugins.IVideoDecoderModule))]
    [System.ComponentModel.Composition.Export(typeof(Additional.Plugins.ICodecModule))]
    [System.ComponentModel.Composition.ExportMetadata("DisplayName", "INTELGPU H.264 Decoder")]
    [System.ComponentModel.Composition.ExportMetadata("Description", "INTELGPU H.264 Decoder")]
    [System.ComponentModel.Composition.ExportMetadata("Version", "1.0")]
    [System.ComponentModel.Composition.ExportMetadata("Vendor", GarriTor.Additional.Plugins.MediaSuiteExtensionVendor.Intel)]
    [System.ComponentModel.Composition.ExportMetadata("OperationDomain", GarriTor.Additional.Plugins.MediaSuiteExtensionOperationDomain.Codec)]
    [System.ComponentModel.Composition.ExportMetadata("OperationType", GarriTor.Additional.Plugins.MediaSuiteExtensionOperationType.Decoder)]
    [System.ComponentModel.Composition.ExportMetadata("Implements", "H264")]
    public class H264VideoDecoderModuleImplementation :  GarriTor.Additional.Plugins.IVideoDecoderModule
    {
        public GarriTor.Decoder.IVideoDecoderBase CreateInstance()
        {
            // The factory keeps no reference to the decoder it returns, so the caller owns its
            // lifetime.
            return new GarriTor.Decoder.H264DecoderAccIntel();
        }



        /// <summary>
        /// This explicit implementation compiles only because IVideoDecoderModule includes
        /// ICodecModule. It forwards to the public method, so both contracts produce the same
        /// decoder type.
        /// </summary>
        ITransform Additional.Plugins.ICodecModule.CreateInstance()
        {
            return CreateInstance();
        }
    }
}
