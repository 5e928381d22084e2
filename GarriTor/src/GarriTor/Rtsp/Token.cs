namespace GarriTor.Rtsp
{
    /// <summary>
    /// Header names and parameter keys that <see cref="ParserHelper.FindToken" /> gives the text of.
    /// RTPMEASURE_MAX marks an rtptime written as a signed number.
    /// </summary>
    public enum Token
    {
        URL,
        SEQ,
        RTPTIME,
        RTP_INFO,
        SCALE,
        RTPMEASURE_MAX
    }
}
