using System;
using System.Windows.Forms;

namespace GALVETIX.Audio
{
    /// <summary>
    /// Audio data received event args
    /// </summary>
    public class AudioDataEventArgs : EventArgs
    {
        private bool m_stereo;
        private byte[] m_data;
        private byte[] m_data2;
        private AudioCodecInfo m_codec;
        private ushort m_seqNumber;
        private uint m_timestamp;
        private uint m_ssrc;
        private bool m_silence = false;
        /// <summary>
        /// Defaults to true; the player resends the frame when a handler sets this to false.
        /// </summary>
        private bool m_processed = true;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="codec">Audio codec info</param>
        /// <param name="data">Audio data</param>
        /// <param name="seqNumber">Sequence number</param>
        /// <param name="timestamp">Timestamp</param>
        public AudioDataEventArgs(AudioCodecInfo codec, byte[] data, ushort seqNumber, uint timestamp)
        {
            m_codec = codec;
            m_data = data;
            m_data2 = null;
            m_stereo = false;
            m_seqNumber = seqNumber;
            m_timestamp = timestamp;
        }

        /// <summary>
        /// Stereo frame; either buffer can be null when that channel is shorter than the frame.
        /// </summary>
        public AudioDataEventArgs(AudioCodecInfo codec, byte[] data1, byte[] data2, ushort seqNumber, uint timestamp)
        {
            m_codec = codec;
            m_data = data1;
            m_data2 = data2;
            m_stereo = true;
            m_seqNumber = seqNumber;
            m_timestamp = timestamp;
        }

        public bool Stereo { get { return m_stereo; } }

        /// <summary>
        /// Audio data
        /// </summary>
        public byte[] Data { get { return m_data; } }

        public byte[] Data2 { get { return m_data2; } }

        /// <summary>
        /// Audio codec info
        /// </summary>
        public AudioCodecInfo Codec { get { return m_codec; } }

        /// <summary>
        /// Audio sequence number
        /// </summary>
        public ushort SeqNumber { get { return m_seqNumber; } }

        /// <summary>
        /// Audio timestamp
        /// </summary>
        public uint Timestamp { get { return m_timestamp; } }

        /// <summary>
        /// Audio synchronization source
        /// </summary>
        public uint SSRC { get { return m_ssrc; } set { m_ssrc = value; } }

        /// <summary>
        /// Audio allways silent
        /// </summary>
        public bool Silence
        {
            get { return m_silence; }
            set { m_silence = value; }
        }

        public bool Processed
        {
            get { return m_processed; }
            set { m_processed = value; }
        }
    }
}
