/*
 * Plain holder for three URLs and a session ID string.
 */
namespace GarriTor.Rtsp
{
    public sealed class SessionInformation
    {
        public URL aggreateURL;
        public URL baseURL;
        public URL requestURL;
        public string sessionID;
    }
}
