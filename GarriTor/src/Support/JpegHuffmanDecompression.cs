namespace Support
{
    /// <summary>
    /// Contiguous 0–9. A cast from int outside that range still compiles and runs.
    /// </summary>
    internal enum TenKinds
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
    }

    internal delegate TenKinds ByteBlockResultFactory(StreamHandle p0, int p1, byte[] p2);
    internal delegate TenKinds ByteBlockTransformFactory(StreamHandle p0, byte[] p1, int p2, uint p3, ParamBlock p4, int p5);
    internal delegate uint LongOffsetQuery(ClockInfo p0, long p1);
    /// <summary>
    /// ref lets the callee replace the caller's DashUriSource variable, not only return one.
    /// </summary>
    internal delegate DashUriSource RefContextResolver(StreamHandle p0, ref DashUriSource p1);
    internal delegate TenKinds ResultFromContext(DecodingSession p0);
}
