using System;
using System.Collections.Generic;

namespace GALVETIX.Audio.Utils
{
    /// <summary>
    /// 8 kHz 16-bit mono PCM placed on a time line: a write lands at its time, or right after the
    /// data already queued when that runs later, and a read takes the bytes of one time span,
    /// silence where nothing was written. Data before the read position is dropped.
    /// </summary>
    public class QueuedStreamTimestamp
    {
        /// <summary>
        /// 8000 samples per second, 2 bytes each.
        /// </summary>
        private const int C_BYTES_PER_MS = 16;

        private List<byte> m_data = new List<byte>();
        /// <summary>
        /// Time line position, in bytes, of the first queued byte.
        /// </summary>
        private long m_start;

        public void Write(TimeSpan position, byte[] data)
        {
            if (data == null || data.Length == 0) return;
            long pos = toBytes(position);
            lock (m_data)
            {
                if (m_data.Count == 0)
                    m_start = Math.Max(pos, m_start);
                else if (pos > m_start + m_data.Count)
                    m_data.AddRange(new byte[pos - m_start - m_data.Count]);
                m_data.AddRange(data);
            }
        }

        public byte[] Read(TimeSpan position, int count)
        {
            long pos = toBytes(position);
            byte[] result = new byte[count];
            lock (m_data)
            {
                if (pos > m_start)
                {
                    int drop = (int)Math.Min(pos - m_start, m_data.Count);
                    m_data.RemoveRange(0, drop);
                    m_start = pos;
                }

                // Queued data that starts after the read position leaves silence in front.
                int offset = (int)Math.Min(m_start - pos, count);
                int length = Math.Min(count - offset, m_data.Count);
                m_data.CopyTo(0, result, offset, length);
                m_data.RemoveRange(0, length);
                m_start += length;
                if (m_data.Count == 0)
                    m_start = Math.Max(m_start, pos + count);
            }
            return result;
        }

        public void Clear()
        {
            lock (m_data)
            {
                m_data.Clear();
                m_start = 0;
            }
        }

        private static long toBytes(TimeSpan position)
        {
            return (long)position.TotalMilliseconds * C_BYTES_PER_MS;
        }
    }
}
