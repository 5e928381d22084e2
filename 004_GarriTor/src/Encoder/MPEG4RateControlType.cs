/*
 * MPEG-4 rate control modes: constant quality is zero, constant bitrate two.
 */
using System.Text;

namespace GarriTor.Encoder
{
    public enum Mpeg4RateControlType
    {
        ConstantQuality = 0,

        ConstantBitrate = 2
    }
}
