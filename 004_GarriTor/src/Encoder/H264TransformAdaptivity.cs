using System.Text;

namespace GarriTor.Encoder
{
    /// <summary>
    /// The 4x4 transform is zero, so it is the default.
    /// </summary>
    public enum H264TransformAdaptivity
    {
        Transform_8x8 = 1,

        Transform_4x4 = 0,
    }
}
