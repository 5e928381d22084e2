using System.Collections.Generic;

namespace GALVETIX.Audio.Utils
{
    /// <summary>
    /// A queue that one thread fills and another empties.
    /// </summary>
    public class SyncQueue<T>
    {
        private Queue<T> m_queue = new Queue<T>();

        public int Count
        {
            get { lock (m_queue) return m_queue.Count; }
        }

        public void Enqueue(T item)
        {
            lock (m_queue) m_queue.Enqueue(item);
        }

        /// <summary>
        /// Returns the default value when the queue is empty.
        /// </summary>
        public T Dequeue()
        {
            lock (m_queue) return m_queue.Count > 0 ? m_queue.Dequeue() : default(T);
        }

        public void Clear()
        {
            lock (m_queue) m_queue.Clear();
        }
    }
}
