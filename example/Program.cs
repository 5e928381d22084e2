using System;
using System.Collections.Generic;
using System.IO;
using GarriTor.Additional.Plugins;
using GarriTor.Container;
using GarriTor.Container.AVI;

namespace GarriTor.Example
{
    /// <summary>
    /// Loads the codec plug-ins from a folder (the first argument, or bin/plugins under the current
    /// directory) and prints each module's name, vendor and format. Given a media file instead, it
    /// opens it with the reader for its extension and prints its tracks.
    /// </summary>
    internal static class Program
    {
        private static readonly Dictionary<string, Func<IReader>> Readers = new Dictionary<string, Func<IReader>>
        {
            [".mp4"] = () => new Mp4Reader(), [".mov"] = () => new Mp4Reader(), [".flv"] = () => new FlvReader(),
            [".mkv"] = () => new MatroskaReader(), [".webm"] = () => new WebMReader(), [".avi"] = () => new AviReader2(),
            [".ts"] = () => new Mpeg2TsReader(), [".mp3"] = () => new Mp3Reader(), [".wav"] = () => new WaveReader(),
            [".265"] = () => new H265NalReader(),
        };

        private static int Main(string[] args)
        {
            if (args.Length > 0 && File.Exists(args[0]))
            {
                using (IReader reader = Readers[Path.GetExtension(args[0]).ToLowerInvariant()]())
                {
                    if (!reader.Init(args[0]))
                        return 1;
                    foreach (var track in reader.Tracks)
                        Console.WriteLine("track {0}: {1} {2} {3}", track.TrackNumber, track.MediaContentType, track.Codec, track.Media?.Duration);
                    return 0;
                }
            }
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine("bin", "plugins"));
            Console.WriteLine("GarriTor example: codec plug-ins in " + folder);

            var manager = new ExtensionsModuleManager<ICodecModule>(new[] { folder });
            foreach (var module in manager.Modules)
            {
                IMediaSuiteModuleInfo info = module.Item2;
                Console.WriteLine("{0} | {1} | {2}", info.DisplayName, info.Vendor, info.Implements);
            }
            Console.WriteLine("{0} module(s)", manager.Modules.Count);
            return manager.Modules.Count > 0 ? 0 : 1;
        }
    }
}
