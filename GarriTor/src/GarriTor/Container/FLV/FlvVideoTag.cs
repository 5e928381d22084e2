/*
 * Plain holders for what FlvTag unpacks from a video tag: frame type and codec id, plus, for AVC
 * only, a packet type and 24-bit composition time in Avc.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.FLV
{
    public class AvcVideoPacket
    {
        public AvcPacketType AvcType;
        public int CompositionTime;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AvcVideoPacket()
        {
        }
    }

    public class FlvVideoTag
    {
        public AvcVideoPacket Avc;
        public FlvVideoFormats Format;
        public FlvFrameTypes FrameType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FlvVideoTag()
        {
        }
    }
}
