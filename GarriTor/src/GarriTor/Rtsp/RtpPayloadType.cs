namespace GarriTor.Rtsp
{
    /// <summary>
    /// Static RTP payload types of the audio/video profile (RFC 3551, section 6).
    /// </summary>
    public enum RtpPayloadType
    {
        G711U = 0,
        G711A = 8,
        L16Stereo = 10,
        L16Mono = 11,
        Mpeg12Audio = 14,
        G728 = 15,
        Jpeg = 26
    }
}
