using System;

namespace GALVETIX.Audio
{
    /// <summary>
    /// A clip of one codec's data: one buffer for mono, or a left and a right buffer for stereo.
    /// </summary>
    public class AudioDataInfo
    {
        private AudioCodecInfo m_codec;
        private byte[] m_data;
        private byte[] m_dataRight;
        private bool m_stereo;

        public AudioDataInfo(AudioCodecInfo codec, byte[] data)
        {
            m_codec = codec;
            m_data = data;
        }

        public AudioDataInfo(AudioCodecInfo codec, byte[] dataLeft, byte[] dataRight)
        {
            m_codec = codec;
            m_data = dataLeft;
            m_dataRight = dataRight;
            m_stereo = true;
        }

        public AudioCodecInfo Codec { get { return m_codec; } }

        public bool Stereo { get { return m_stereo; } }

        /// <summary>
        /// The mono buffer; for stereo data, the left one.
        /// </summary>
        public byte[] Data { get { return m_data; } }

        public byte[] DataLeft { get { return m_data; } }

        public byte[] DataRight { get { return m_dataRight; } }

        /// <summary>
        /// Bytes per channel; for stereo, the longer of the two sides.
        /// </summary>
        public int Length
        {
            get
            {
                int length = m_data == null ? 0 : m_data.Length;
                if (m_stereo && m_dataRight != null)
                    length = Math.Max(length, m_dataRight.Length);
                return length;
            }
        }
    }
}
