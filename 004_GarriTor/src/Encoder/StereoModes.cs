using System.Text;

namespace GarriTor.Encoder
{
    /// <summary>
    /// Stereo modes, numbered implicitly from zero.
    /// </summary>
    public enum StereoModes
    {
        MONO, 
        LEFT_RIGHT_STEREO,
        JOINT_STEREO, 
        MID_SIDE_STEREO
    }
}
