namespace GarriTor.Rtp
{
    /// <summary>
    /// Messages of the QuickTime RTP payload header.
    /// </summary>
    internal static class ErrorMessages
    {
        internal const string System_InvalidParameter = "The parameter is not valid.";
        internal const string System_InvalidOperation = "The operation is not valid in this state.";
        internal const string System_NotImplemented = "The operation is not implemented.";
    }
}
