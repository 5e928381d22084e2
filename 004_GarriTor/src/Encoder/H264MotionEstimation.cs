/*
 * H.264 motion search choices with gapped values: 0, 2, 4, 5 and 6.
 */
using System.Text;

namespace GarriTor.Encoder
{
    public enum H264MotionEstimation
    {
        TreeBased = 6,
        Orthogonal = 5,

        Full = 0,
        Log = 2,
        EnhancedPredictiveZonalSearch = 4,
    }
}
