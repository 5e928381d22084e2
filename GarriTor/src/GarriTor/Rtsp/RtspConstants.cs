/*
 * Supplies the fixed protocol version token "RTSP/1.0".
 */
using GarriTor;

namespace GarriTor.Rtsp
{
    public static class RtspConstants
    {
        public static string RtspVersion
        {
            get { return "RTSP/1.0"; }
        }
    }
}
