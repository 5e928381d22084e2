using System;

namespace GALVETIX.Audio
{
    /// <summary>
    /// Turns 16-bit mono PCM frames into one codec's frames. Instances are pooled per codec:
    /// AudioCodecInfo.GetEncoder hands one out after Alloc, and Release gives it back.
    /// </summary>
    public abstract class AudioEncoder : IDisposable
    {
        private AudioCodecInfo m_codec;

        protected AudioEncoder(AudioCodecInfo codec)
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
        /// Returns the encoder to its codec's pool.
        /// </summary>
        public void Release()
        {
            m_codec.ReleaseEncoder(this);
        }

        public abstract byte[] Encode(byte[] data);

        public virtual void Dispose()
        {
        }
    }
}
