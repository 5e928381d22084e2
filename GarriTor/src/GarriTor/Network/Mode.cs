namespace GarriTor.Network
{
    /// <summary>
    /// The socket operation a transport completion belongs to.
    /// </summary>
    public enum Mode
    {
        Accept,
        Connect,
        Receive,
        Send
    }
}
