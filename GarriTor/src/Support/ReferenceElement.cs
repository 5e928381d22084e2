/*
 * Reads an element whose body is an unsigned integer of Size bytes, casts it to SevenCodes and
 * stores it in Target. The nested RtspSessionState only holds an RTSP manager, a connection flag,
 * a session id, a URL, a random generator and a TCP client, with no behaviour of its own.
 */
namespace Support
{
    internal sealed class ReferenceElement : Element
    {
        public SevenCodes Target;

        public ReferenceElement(ElementDescriptor descriptor)
        {
            Descriptor = descriptor;
        }

        public override ThreeStateKind Parse(BitStreamReader reader)
        {
            this.ReadSize(reader);
            // An enum cast does not validate, so a number outside the named SevenCodes members is
            // still stored.
            Target = (SevenCodes)reader.ReadUInt64(Size);
            return ThreeStateKind.Value0;
        }

        internal sealed class RtspSessionState
        {
            internal GarriTor.Rtsp.RTSPManager Manager;
            internal bool IsConnected;
            internal string SessionId;
            internal string Url;
            internal System.Random Generator;
            internal GarriTor.Network.TcpNetworkClient Client;

            internal RtspSessionState()
            {
            }
        }
    }
}
