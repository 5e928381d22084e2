/*
 * Plain holder for the fields FlvTag unpacks from an audio tag's first byte, plus the AAC packet
 * type when the format is AAC.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.FLV
{
    public class FlvAudioTag
    {
        public AacPacketType AacType;
        public ChannelMode Channels;
        public FlvSoundFormats Format;
        public KHzValues Khz;
        public SoundSize SampleSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FlvAudioTag()
        {
        }
    }
}
