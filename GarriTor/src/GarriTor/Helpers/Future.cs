/*
 * Runs a function on a background thread and hands its result, or the exception it threw, back to
 * the caller of Wait.
 */
using System;
using System.Threading;
using System.Runtime.ExceptionServices;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Work starts at construction. Wait blocks until it finishes and returns its result.
    /// </summary>
    public class Future<T> where T : new()
    {
        private T result;
        private Exception error;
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
            // Join makes the worker's writes to result and error visible here, so repeated calls
            // return the same value.
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        private void ThreadedFunction()
        {
            try
            {
                result = spawnFunction();
            }
            catch (Exception e)
            {
                // Storing the exception keeps it from going unhandled on this thread, which would
                // end the process.
                error = e;
            }
        }
    }
}
