/*
 * Transform size choice: 4x4 is zero, 8x8 is one.
 */
using System.Text;

namespace GarriTor.Encoder
{
    public enum H264TransformAdaptivity
    {
        Transform_8X8 = 1,

        Transform_4X4 = 0,
    }
}
