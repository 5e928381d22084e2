/*
 * Derives residue bounds and sizes from a ChannelState. The state's ResidueInfo supplies Ⴍ and the
 * ChannelInfo2 it holds in axm. When that ChannelInfo2's Depth is zero or less, every field keeps
 * its default value.
 */
namespace Codec
{
    internal sealed class ResidueConfig
    {
        internal int Stride;

        internal int Size;

        internal int Total;

        internal int LowBound;

        internal int HighBound;

        internal int MidBound;

        internal int Quotient;

        internal float Multiplier;

        internal PacketDecoder Scaler;

        internal int Rank;

        /// <summary>
        /// Channels, Width and Height are each scaled by half of Ⴍ[0] over state.Length before
        /// going through RTP2190.Ⴗ. For example, Ⴍ[0]=2048, Length=1024 and Channels=100 give
        /// 100*1024/1024=100 before that call.
        /// </summary>
        public ResidueConfig(ChannelState state)
        {
            object buffer = state.Buffer;
            object info = (buffer as ResidueInfo).axm;
            if ((info as ChannelInfo2).Depth > 0)
            {
                int length = state.Length;
                int half = (buffer as ResidueInfo).Ⴍ[0] >> 1;
                // Integer division truncates, so Ⴍ[1]=3000 and Ⴍ[0]=2048 give 1, and Ⴍ[0]=0
                // throws.
                Quotient = ((ResidueInfo)buffer).Ⴍ[1] / ((ResidueInfo)buffer).Ⴍ[0];
                Stride = 1;
                LowBound = (int)GarriTor.Rtp.RTP2190.Ⴗ(1.0 * (double)((ChannelInfo2)info).Channels * (double)half / (double)length, 0, 570, 'ɞ');
                HighBound = (int)GarriTor.Rtp.RTP2190.Ⴗ(1.0 * (double)(info as ChannelInfo2).Width * (double)half / (double)length, 0, 155, 'ÿ');
                MidBound = (int)GarriTor.Rtp.RTP2190.Ⴗ(1.0 * (double)(info as ChannelInfo2).Height * (double)half / (double)length, 0, 256, 'Ť');
                Multiplier = 7f;
                // Truncated toward zero, so Depth 10 with Ratio 0.55 gives 5, and Size and Total
                // both get it.
                int num3 = (int)((double)((ChannelInfo2)info).Depth * ((ChannelInfo2)info).Ratio);
                Total = num3;
                this.Size = num3;
            }
        }
    }
}
