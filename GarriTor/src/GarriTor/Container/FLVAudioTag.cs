namespace GarriTor.Container
{
    /// <summary>
    /// Holds the format fields of one FLV audio tag; no values are checked.
    /// </summary>
    public class FLVAudioTag
    {
        public FLVSoundFormats Format;

        public ChannelMode Channels;

        public SoundSize SampleSize;

        public KHzValues Khz;

        public AACPacketType AACType;
    }
}
