/*
 * H.264 deblocking choices: Enabled is zero, Disabled one, Enabled_local two.
 */
using System.Runtime.ExceptionServices;
using System.Text;

namespace GarriTor.Encoder
{
    public enum H264Deblocking
    {
        Enabled_local = 2,

        Enabled = 0,

        Disabled = 1
    }
}
