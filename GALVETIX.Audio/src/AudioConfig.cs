namespace GALVETIX.Audio
{
    /// <summary>
    /// Settings shared by the whole audio library; the host sets them before the first use.
    /// </summary>
    public static class AudioConfig
    {
        /// <summary>
        /// Length of one frame, in milliseconds, for recording, playing clips and mixing.
        /// </summary>
        public static int FrameSizeMs = 20;

        /// <summary>
        /// Playback waits this long after each open, so a small reserve builds up.
        /// </summary>
        public static int JitterMs = 60;

        /// <summary>
        /// Codec of AudioCodecInfo.Default; an id not in the catalog means PCM 8 kHz.
        /// </summary>
        public static byte DefaultAudioCodecID = AudioCodecInfo.C_PCM_CODEC_8000;

        /// <summary>
        /// Codec of AudioCodecInfo.Store; an id not in the catalog means PCMU.
        /// </summary>
        public static byte StoreAuduioCodecID = AudioCodecInfo.C_PCMU_CODEC;

        /// <summary>
        /// AMBE for the server goes through the DVSI USB dongle instead of the software coders.
        /// </summary>
        public static bool AmbeHardwareCodec = false;

        /// <summary>
        /// Players are listed through DirectSound; otherwise through GarriTor.Wave.
        /// </summary>
        public static bool PlaybackDirectSound = false;

        /// <summary>
        /// Recorders are listed, and players and recorders created, through DirectSound;
        /// otherwise through GarriTor.Wave.
        /// </summary>
        public static bool RecordDirectSound = false;

        /// <summary>
        /// Rate the output device is opened at; played audio is resampled to it.
        /// </summary>
        public static int PlaybackSampleRate = 44100;
    }
}
