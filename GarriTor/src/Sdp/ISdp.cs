namespace SdpValues
{
    /// <summary>
    /// One SDP line ("s=", "e=", ...): its text and its size in bytes with the line end.
    /// </summary>
    public interface ISdp
    {
        string Descr();
        ushort GetSize();
    }
}
