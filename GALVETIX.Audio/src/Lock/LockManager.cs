using System;
using System.Threading;

namespace GALVETIX.Lock
{
    /// <summary>
    /// Named, time-limited locks on Monitor. A lock that cannot be taken in time throws, so a
    /// stuck thread shows up as an error with the lock's name instead of a hang.
    /// </summary>
    public static class LockManager
    {
        private static readonly object m_audioRoot = new object();
        private static readonly TimeSpan m_audioTimeout = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Holds one lock until it is disposed.
        /// </summary>
        public sealed class LockItem : IDisposable
        {
            private object m_target;

            internal LockItem(object target)
            {
                m_target = target;
            }

            public void Dispose()
            {
                object target = m_target;
                m_target = null;
                if (target != null)
                    Monitor.Exit(target);
            }
        }

        public static LockItem Lock(object target, TimeSpan timeout, string name)
        {
            if (!Monitor.TryEnter(target, timeout))
                throw new TimeoutException("Cannot lock '" + name + "' in " + timeout.TotalMilliseconds + " ms");

            return new LockItem(target);
        }

        /// <summary>
        /// The one lock that all audio device work runs under.
        /// </summary>
        public static LockItem LockAudio()
        {
            return Lock(m_audioRoot, m_audioTimeout, "Audio");
        }
    }
}
