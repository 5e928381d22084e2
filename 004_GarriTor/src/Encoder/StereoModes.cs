/*
 * Channel modes from mono to mid-side stereo, valued zero to three.
 */
using System.Text;

namespace GarriTor.Encoder
{
    public enum StereoMode
    {
        Mono, 
        LeftRightStereo,
        JointStereo, 
        MidSideStereo
    }
}
