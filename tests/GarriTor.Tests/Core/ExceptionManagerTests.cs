using System;
using System.IO;
using GarriTor.Helpers;
using Xunit;

namespace GarriTor.Tests.Core
{
    [CollectionDefinition("CurrentDirectory", DisableParallelization = true)]
    public class CurrentDirectoryCollection
    {
    }

    [Collection("CurrentDirectory")]
    public class ExceptionManagerTests
    {
        [Fact]
        public void CrashReportIsWrittenToTheWorkingDirectory()
        {
            // As a program starts: Initialize subscribes a handler for the process's lifetime.
            var configuration = new ExceptionHandlingConfiguration { ShowNotification = false, WriteEventLog = false };
            ExceptionManager.Initialize(configuration);
            var previous = Directory.GetCurrentDirectory();
            var folder = Path.Combine(Path.GetTempPath(), "garritor-crash-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Directory.SetCurrentDirectory(folder);
                Exception error;
                try { throw new InvalidOperationException("decoder lost", new IOException("disk gone")); }
                catch (Exception e) { error = e; }

                ExceptionManager.HandleException(error, configuration);

                var text = File.ReadAllText(Assert.Single(Directory.GetFiles(folder, "*_crash.txt")));
                Assert.StartsWith("A fatal error has occured.", text);
                Assert.Contains("Version = " + MediaSuite.Version, text);
                var lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                Assert.Contains("Message       : decoder lost", lines);
                Assert.Contains("  =>   Exception Type: System.IO.IOException", lines);
                Assert.Contains("  Message       : disk gone", lines);
                var dump = Assert.Single(Directory.GetFiles(folder, "*_crash.dmp"));
                Assert.Contains("Crash dump is available at: " + dump, text);
            }
            finally
            {
                // The handler can't be removed; with WriteMiniDump off it does nothing if another test crashes.
                configuration.WriteMiniDump = false;
                Directory.SetCurrentDirectory(previous);
                Directory.Delete(folder, true);
            }
        }
    }
}
