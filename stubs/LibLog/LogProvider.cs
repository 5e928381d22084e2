// Stand-in for the LibLog logging facade (ILog, LogProvider), which NuGet does not serve.
// Writes the messages to System.Diagnostics.Trace with the owner type's name.
using System;
using System.Diagnostics;

namespace GarriTor.Logging
{
    public interface ILog
    {
        void Debug(string message);
        void Debug(Func<string> message);
        void Info(string message);
        void Error(string message);
    }

    public static class LogProvider
    {
        public static ILog For<T>()
        {
            return new TraceLog(typeof(T).Name);
        }

        private sealed class TraceLog : ILog
        {
            private readonly string name;

            public TraceLog(string name)
            {
                this.name = name;
            }

            public void Debug(string message) { Trace.WriteLine(message, name); }
            public void Debug(Func<string> message) { Trace.WriteLine(message(), name); }
            public void Info(string message) { Trace.WriteLine(message, name); }
            public void Error(string message) { Trace.WriteLine(message, name); }
        }
    }
}
