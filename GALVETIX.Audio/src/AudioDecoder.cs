using System;

namespace GALVETIX.Audio
{
    /// <summary>
    /// Turns one codec's frames into 16-bit mono PCM. Instances are pooled per codec:
    /// AudioCodecInfo.GetDecoder hands one out after Alloc, and Release gives it back.
    /// </summary>
    public abstract class AudioDecoder : IDisposable
    {
        private AudioCodecInfo m_codec;

        protected AudioDecoder(AudioCodecInfo codec)
        {
            m_codec = codec;
        }

        public AudioCodecInfo Codec
        {
            get { return m_codec; }
        }

        /// <summary>
        /// Prepares the instance for a new caller; a coder with stream state clears it here.
        /// </summary>
        public virtual void Alloc()
        {
        }

        /// <summary>
        /// Returns the decoder to its codec's pool.
        /// </summary>
        public void Release()
        {
            m_codec.ReleaseDecoder(this);
        }

        public abstract byte[] Decode(byte[] data);

        public virtual void Dispose()
        {
        }
    }
}
