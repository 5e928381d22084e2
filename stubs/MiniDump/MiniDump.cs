// Stand-in for the Windows minidump writer (dbghelp.dll MiniDumpWriteDump), which is not available under Mono.
// Instead of a binary dump of the process memory it writes a text snapshot of the process to the same path:
// process id and name, start time, memory, the managed stack of the calling thread and the loaded assemblies.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace GarriTor.Helpers
{
    internal static class MiniDump
    {
        internal static void Write(string path)
        {
            var process = Process.GetCurrentProcess();
            var text = new StringBuilder();
            text.AppendLine($"Process {process.Id} {process.ProcessName}, started {process.StartTime:u}");
            text.AppendLine($"Working set {process.WorkingSet64} bytes, managed heap {GC.GetTotalMemory(false)} bytes");
            text.AppendLine("Stack of the writing thread:");
            text.AppendLine(new StackTrace(1, true).ToString());
            text.AppendLine("Assemblies:");
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                text.AppendLine("  " + assembly.FullName);
            File.WriteAllText(path, text.ToString());
        }
    }
}
