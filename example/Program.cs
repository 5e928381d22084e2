using System;
using System.IO;
using GarriTor.Additional.Plugins;

namespace GarriTor.Example
{
    /// <summary>
    /// Loads the codec plug-ins from a folder (the first argument, or bin/plugins under the current
    /// directory) and prints each module's name, vendor and format.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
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
