/*
 * H.264 rate control modes with gapped values: 1, 2, 4 and 5.
 */
using System.Text;

namespace GarriTor.Encoder
{    
    public enum H264RateControlType
    {
        ConstantQualitySlice = 5,

        ConstantBitrateSlice = 4,

        ConstantQuality = 2,

        ConstantBitrate = 1
    }
}
