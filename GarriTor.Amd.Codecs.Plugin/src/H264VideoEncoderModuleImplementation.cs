/*
 * Registers an H.264 encoder module with MEF under two contracts, with metadata describing it.
 * Each CreateInstance call builds a new H264EncoderAccAMD, and the ICodecModule path reuses the
 * same factory.
 */
using System;
using System.ComponentModel.Composition;
using System.Text;
using GarriTor.Additional.Plugins;
using GarriTor.Encoder;

namespace GarriTor.Amd.Codecs.Plugin
{
    /// <summary>
    /// Exporting both contracts lets importers of either interface find this module.
    /// </summary>
    [Export(typeof(IVideoEncoderModule))]
    [Export(typeof(ICodecModule))]
    [ExportMetadata("DisplayName", "AMDGPU H.264 Encoder")]
    [ExportMetadata("Description", "AMDGPU H.264 Encoder")]
    [ExportMetadata("Version", "1.0")]
    [ExportMetadata("Vendor", MediaSuiteExtensionVendor.GarriTor)]
    [ExportMetadata("OperationDomain", MediaSuiteExtensionOperationDomain.Encode)]
    [ExportMetadata("OperationType", MediaSuiteExtensionOperationType.Convert)]
    [ExportMetadata("Implements", "H264")]
    public class H264VideoEncoderModuleImplementation : IVideoEncoderModule
    {
        public IVideoEncoderBase CreateInstance()
        {
            return new H264EncoderAccAMD();
        }

        /// <summary>
        /// Forwards to the public factory, so ICodecModule callers get the same encoder as an
        /// ITransform.
        /// </summary>
        ITransform ICodecModule.CreateInstance()
        {
            return CreateInstance();
        }
    }
}
