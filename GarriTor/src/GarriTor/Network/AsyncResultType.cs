namespace GarriTor.Network
{
    /// <summary>
    /// Outcome of starting an asynchronous socket operation: still pending (the completion event
    /// follows), completed at once, or failed.
    /// </summary>
    public enum AsyncResultType
    {
        IoPending,
        IoReturned,
        Error
    }
}
