using System;
using System.Threading;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Work starts at construction. Wait blocks until it finishes and returns its result.
    /// </summary>
    public class Future<T> where T : new()
    {
        private T result;
        private ManualResetEvent completionEvent;
        private Thread thread;

        public delegate T Function();

        private Func<T> spawnFunction;

        public Future(Func<T> f)
        {
            completionEvent = new ManualResetEvent(false);
            spawnFunction = f;
            Start();
        }

        private void Start()
        {
            thread = new Thread(ThreadedFunction);
            // A background thread does not keep the process alive.
            thread.IsBackground = true;
            thread.Name = StringObfuscator.Decrypt(70282);
            thread.Start();
        }

        public T Wait()
        {
            thread.Join();
            return result;
        }

        private void ThreadedFunction()
        {
            result = spawnFunction();
        }
    }
}
