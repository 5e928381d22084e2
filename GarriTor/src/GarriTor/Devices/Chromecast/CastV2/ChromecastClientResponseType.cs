namespace GarriTor.Devices.Chromecast.CastV2
{
    /// <summary>
    /// The kind of a received cast message, from its payload "type".
    /// </summary>
    public enum ChromecastClientResponseType
    {
        Unknown,
        Ping,
        Pong,
        Close,
        ReceiverStatus,
        MediaStatus
    }
}
