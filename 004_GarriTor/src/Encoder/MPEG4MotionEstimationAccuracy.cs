/*
 * Search accuracy steps: full is 1, half is 2, quarter is 4.
 */
using System;
using System.Text;

namespace GarriTor.Encoder
{
    public enum Mpeg4MotionEstimationAccuracy
    {
        Quarter = 4,

        Half = 2,

        Full = 1
    }
}
