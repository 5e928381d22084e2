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

        /// <summary>
        /// Separator between the parts of a request or status line.
        /// </summary>
        public const string SPACE = " ";
    }
}
