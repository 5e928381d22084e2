/*
 * Holds a track's audio format as four settable integers. Every field starts at zero except bits
 * per sample.
 */
using System.ComponentModel;

namespace GarriTor
{
    public class AudioTrackDescriptor : ITrackDescriptor
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int _bitrate = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int _bitsPerSample = 0;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _channels = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int _blockAlignment = 0;

        /// <summary>
        /// Bits per sample defaults to 16. Bitrate, channel count and block alignment stay zero
        /// until a caller sets them.
        /// </summary>
        public AudioTrackDescriptor()
        {
            BitsPerSample = 16;
        }

        /// <summary>
        /// None of these setters checks its value, so zero or negative numbers are stored exactly
        /// as given.
        /// </summary>
        public int Bitrate { get { return _bitrate; } set { _bitrate = value; } }

        public int BitsPerSample { get { return _bitsPerSample; } set { _bitsPerSample = value; } }

        public int Channels { get { return _channels; } set { _channels = value; } }

        public int BlockAlignment { get { return _blockAlignment; } set { _blockAlignment = value; } }
    }
}
