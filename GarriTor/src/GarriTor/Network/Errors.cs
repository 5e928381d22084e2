namespace GarriTor.Network
{
    /// <summary>
    /// Error codes the network clients trace.
    /// </summary>
    public enum Errors
    {
        CANT_CREATE_SOCKET
    }
}
