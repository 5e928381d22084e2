using System;
using System.IO;
using System.Linq;
using GarriTor.Additional.Plugins;
using GarriTor.Decoder;
using GarriTor.Encoder;
using Xunit;

namespace GarriTor.Tests.Codecs
{
    public class PluginTests
    {
        internal static string PluginFolder
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "GarriTor.sln")))
                    dir = dir.Parent;
                return Path.Combine(dir.FullName, "bin", "plugins");
            }
        }

        [Fact]
        public void ModuleManagerFindsThePluginsUnderEachContractAndSkipsAMissingFolder()
        {
            var folders = new[] { PluginFolder, Path.Combine(PluginFolder, "missing") };

            var codecs = new ExtensionsModuleManager<ICodecModule>(folders).Modules;
            Assert.Equal(5, codecs.Count);
            // Each of the seven metadata keys, module by module (AMD, Intel, then NVIDIA's decoder, H.264 and HEVC encoders);
            // the enum keys are compared by name: under Mono, xunit reads an expected enum array's items as Int32 and fails.
            var info = codecs.Select(m => m.Item2).OrderBy(m => m.DisplayName, StringComparer.Ordinal).ToList();
            Assert.Equal(new[] { "AMDGPU H.264 Encoder", "INTELGPU H.264 Decoder", "NVIDIAGPU H.264 Decoder", "NVIDIAGPU H.264 Encoder", "NVIDIAGPU HEVC Encoder" }, info.Select(m => m.DisplayName));
            Assert.Equal(new[] { "AMDGPU H.264 Encoder", "INTELGPU H.264 Decoder", "NVIDIAGPU H.264 Decoder", "Implementing H.264 support on CUDA capable hardware.", "NVIDIAGPU HEVC Encoder" }, info.Select(m => m.Description));
            Assert.All(info, m => Assert.Equal("1.0", m.Version));
            Assert.Equal(new[] { "GarriTor", "Intel", "GarriTor", "GarriTor", "GarriTor" }, info.Select(m => m.Vendor.ToString()));
            Assert.Equal(new[] { "Encode", "Codec", "Media", "Media", "Media" }, info.Select(m => m.OperationDomain.ToString()));
            Assert.Equal(new[] { "Convert", "Decoder", "Decoder", "Encoder", "Encoder" }, info.Select(m => m.OperationType.ToString()));
            Assert.Equal(new[] { "H264", "H264", "H264", "H264", "HEVC" }, info.Select(m => m.Implements));

            var decoders = new ExtensionsModuleManager<IVideoDecoderModule>(folders).Modules;
            Assert.Equal(2, decoders.Count);
            IVideoDecoderBase decoder = decoders[0].Item1.CreateInstance();
            Assert.Equal(CodecOperationStatus.HardwareNotSupported, decoder.Init(new H264VideoDecoderConfiguration()).InitializationStatus);

            var encoders = new ExtensionsModuleManager<IVideoEncoderModule>(folders).Modules;
            Assert.Equal(3, encoders.Count);
            IVideoEncoderBase hevc = encoders.Single(m => m.Item2.Implements == "HEVC").Item1.CreateInstance();
            Assert.Equal(Codec.H265, hevc.Codec);
            ITransform generic = ((ICodecModule)encoders[0].Item1).CreateInstance();
            Assert.Equal(CodecOperationStatus.HardwareNotSupported, generic.Transform(new MediaBuffer<byte>(new byte[16])));
            Assert.Equal(0, generic.OutputQueue.Count);
        }

        [Fact]
        public void ExampleListsEveryPlugin()
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                object code = System.Reflection.Assembly.Load("GarriTor.Example").EntryPoint.Invoke(null, new object[] { new[] { PluginFolder } });
                Assert.Equal(0, code);
            }
            finally
            {
                Console.SetOut(console);
            }
            string text = output.ToString();
            Assert.Contains("NVIDIAGPU HEVC Encoder | GarriTor | HEVC", text);
            Assert.Contains("INTELGPU H.264 Decoder | Intel | H264", text);
            Assert.Contains("5 module(s)", text);
        }
    }
}
