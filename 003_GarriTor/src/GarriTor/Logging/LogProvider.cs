using System;

namespace GarriTor.Logging
{
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    /// <summary>
    /// A named logger. Log returns whether the message was written.
    /// </summary>
    public interface ILog
    {
        bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception = null);
    }

    /// <summary>
    /// Hands out loggers named after a type. They write to the console only while
    /// LocalLoggingConfiguration.EnableLogging is on.
    /// </summary>
    public static class LogProvider
    {
        public static ILog For<T>()
        {
            return GetLogger(typeof(T).FullName);
        }

        public static ILog GetLogger(string name)
        {
            return new ConsoleLog(name);
        }

        private sealed class ConsoleLog : ILog
        {
            private readonly string name;

            public ConsoleLog(string name)
            {
                this.name = name;
            }

            public bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception = null)
            {
                if (!LocalLoggingConfiguration.EnableLogging || messageFunc == null)
                    return false;
                Console.WriteLine("{0:HH:mm:ss.fff} {1} {2}: {3}{4}", DateTime.Now, logLevel, name, messageFunc(),
                                  exception == null ? "" : Environment.NewLine + exception);
                return true;
            }
        }
    }

    public static class LogExtensions
    {
        public static void Debug(this ILog logger, string message) { logger.Log(LogLevel.Debug, () => message); }
        public static void Debug(this ILog logger, Func<string> messageFunc) { logger.Log(LogLevel.Debug, messageFunc); }
        public static void Info(this ILog logger, string message) { logger.Log(LogLevel.Info, () => message); }
        public static void Error(this ILog logger, string message) { logger.Log(LogLevel.Error, () => message); }
    }
}
