/*
 * Runs a function on its own named thread and hands its result back to the caller. Construction
 * only stores the function; Start must run before Wait, because Wait joins the thread that Start
 * creates. An exception thrown on the worker thread is stored and rethrown in Wait with its
 * original stack trace, and a null result is turned into a new E.
 */
using System;
using System.Threading;
using System.Runtime.ExceptionServices;

namespace GarriTor.Helpers
{
    internal class Future<T, E> where T : new()
        where E : Exception, new()
    {
        #region Constructor

        public Future(Func<T> f)
        {
            completionEvent = new ManualResetEvent(false);
            spawnFunction = f;
        }

        public void Start()
        {
            thread = new Thread(ThreadedFunction);
            thread.Name = StringObfuscator.Decrypt(70282);
            thread.Start();
        }

        #endregion

        #region Public Methods

        public T Wait()
        {
            // Join happens before result and error are read, so the values written by the worker
            // thread are visible here.
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();

            // This applies only when T is a reference type, because a value type result is never
            // null.
            if (result == null)
            {
                throw new E();
            }

            return result;
        }

        #endregion

        #region Private Methods

        private void ThreadedFunction()
        {
            try
            {
                result = spawnFunction();
            }
            catch (Exception e)
            {
                error = e;
            }
        }

        #endregion

        #region Delegates

        public delegate T Function();

        #endregion

        #region Member Variables

        private T result;
        private Exception error;
        private Func<T> spawnFunction;
        private ManualResetEvent completionEvent;
        private Thread thread;

        #endregion
    }
}
