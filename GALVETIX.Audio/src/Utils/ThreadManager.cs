using System;
using System.Threading;
using System.Threading.Tasks;

namespace GALVETIX.Audio.Utils
{
    /// <summary>
    /// Starts the library's long-running loops, each on its own named background thread.
    /// </summary>
    public static class ThreadManager
    {
        public static Task StartTask(string name, Action action)
        {
            return Task.Factory.StartNew(() =>
            {
                if (Thread.CurrentThread.Name == null)
                    Thread.CurrentThread.Name = name;
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    AudioLogger.WriteLog(ex, "Task '" + name + "' failed");
                }
            }, TaskCreationOptions.LongRunning);
        }

        public static void Sleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }
    }
}
