namespace GALVETIX.Audio
{
    /// <summary>
    /// Which side of the sound an AudioPlayer plays.
    /// </summary>
    public enum AudioChannel
    {
        None,
        Mono,
        Left,
        Right,
        Stereo
    }

    public enum AudioDeviceType
    {
        Input,
        Output
    }

    public enum AudioLogSeverity
    {
        Debug,
        Information,
        Warning,
        Error
    }
}
