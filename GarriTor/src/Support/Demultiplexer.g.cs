namespace Support
{
    internal static partial class BlockDecoder2
    {
        internal static ChannelPair ResolveFromChannel(AcceptingItem item, ChannelPair pair, ref int status) => ReadChunkData(item.Queue.Chunks, pair, ref status);
        internal static TenKinds SkipIntPayload(AcceptingItem item, int length, byte[] payload)
        {
            unchecked { return TenKinds.Value8; }
        }
        internal static TenKinds SkipCharPayload(AcceptingItem item, int length, byte[] payload)
        {
            unchecked { return TenKinds.Value8; }
        }
        internal static TenKinds SkipSampleEntryPayload(AcceptingItem item, int length, byte[] payload)
        {
            unchecked { return TenKinds.Value0; }
        }
        internal static DashUriSource ReturnNullFrame(AcceptingItem item)
        {
            return null;
        }
        internal static TenKinds SkipBytePayloadB(AcceptingItem item, int length, byte[] payload) => TenKinds.Value0;
        internal static TenKinds SkipAcceptPayload(AcceptingItem item, int length, byte[] payload)
        {
            unchecked { return TenKinds.Value0; }
        }
        internal static TenKinds SkipBytePayloadC(AcceptingItem item, int length, byte[] payload) => TenKinds.Value0;
        internal static TenKinds SkipBytePayloadD(AcceptingItem item, int length, byte[] payload)
        {
            unchecked { return TenKinds.Value8; }
        }
        internal static TenKinds SkipBytePayloadE(AcceptingItem item, int length, byte[] payload)
        {
            unchecked { return TenKinds.Value8; }
        }
        internal static TenKinds SkipBytePayloadF(AcceptingItem item, int length, byte[] payload)
        {
            unchecked { return TenKinds.Value8; }
        }
        public static ProtocolState CreateDefaultContext()
        {
            unchecked { var state = new ProtocolState();(state as ProtocolState).Initialize(); return state as ProtocolState; }
        }
        internal static TenKinds SkipPayloadReturnPending(AcceptingItem item, int length, byte[] payload) => TenKinds.Value1;
        internal static TenKinds RunStateMachineWithFlags(AcceptingItem item, DashUriSource source, long start, uint duration, int flags, uint bits)
        {
            int pending = ((ItemBase)item).Properties.Flags;
            ((ItemBase)item).Properties.Flags = 0;
            int restart;
            if ((pending & BitLayout.RestartBit) == 0)
            {
                restart = 0;
            }
            else
            {
                restart = 1;
            }
            return DriveSessionStateMachine(item, source, start, duration, flags | restart, bits);
        }
    }
}
