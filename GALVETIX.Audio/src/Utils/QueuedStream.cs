using System;
using System.Collections.Generic;

namespace GALVETIX.Audio.Utils
{
    /// <summary>
    /// A byte FIFO: writes append, reads take from the front.
    /// </summary>
    public class QueuedStream
    {
        private List<byte> m_data = new List<byte>();

        public int Length
        {
            get { lock (m_data) return m_data.Count; }
        }

        public void Write(byte[] data)
        {
            if (data == null) return;
            lock (m_data) m_data.AddRange(data);
        }

        /// <summary>
        /// Takes up to count bytes; fewer, or none, when less is queued.
        /// </summary>
        public byte[] Read(int count)
        {
            lock (m_data)
            {
                count = Math.Min(count, m_data.Count);
                byte[] result = new byte[count];
                m_data.CopyTo(0, result, 0, count);
                m_data.RemoveRange(0, count);
                return result;
            }
        }

        public void Clear()
        {
            lock (m_data) m_data.Clear();
        }
    }
}
