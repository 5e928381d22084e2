namespace GarriTor.Rtsp
{
    /// <summary>
    /// Header names as they appear in upper-cased message text.
    /// </summary>
    public static class RtspHeaders
    {
        public const string ContentLength = "CONTENT-LENGTH:";
    }
}
