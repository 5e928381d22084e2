namespace GarriTor.Rtsp
{
    public class Constants
    {
        public static string RTSPVersion
        {
            get
            {
                return "RTSP/1.0";
            }
        }
    }
}
