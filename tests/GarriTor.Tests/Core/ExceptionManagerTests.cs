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
            var previous = Directory.GetCurrentDirectory();
            var folder = Path.Combine(Path.GetTempPath(), "garritor-crash-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Directory.SetCurrentDirectory(folder);
                Exception error;
                try { throw new InvalidOperationException("decoder lost", new IOException("disk gone")); }
                catch (Exception e) { error = e; }

                ExceptionManager.HandleException(error, new ExceptionHandlingConfiguration { ShowNotification = false, WriteEventLog = false });

                var text = File.ReadAllText(Assert.Single(Directory.GetFiles(folder, "*_crash.txt")));
                Assert.StartsWith("A fatal error has occured.", text);
                Assert.Contains("Version = " + MediaSuite.Version, text);
                Assert.Contains("decoder lost", text);
                Assert.Contains("disk gone", text);
                var dump = Assert.Single(Directory.GetFiles(folder, "*_crash.dmp"));
                Assert.Contains("Crash dump is available at: " + dump, text);
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
                Directory.Delete(folder, true);
            }
        }
    }
}
