/*
 * Two rate control modes: constant quality is zero, constant bitrate one.
 */
using System.Text;

namespace GarriTor.Encoder
{
    public enum RateControlTypes
    {
        CONSTANT_QUALITY,
        CONSTANT_BITRATE
    };
}
