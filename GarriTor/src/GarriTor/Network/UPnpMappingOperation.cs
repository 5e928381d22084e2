using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace GarriTor.Network
{
    //
    // 摘要:
    //     Describes a uPnp port mapping.
    public class UPnpMappingOperation
    {
        //
        // 摘要:
        //     The external port requested by this mapping operation.
        public int ExternalPort;
        //
        // 摘要:
        //     A field to store additional information about the mapping.
        public string MetaDescription;
        //
        // 摘要:
        //     The protocol of the mapping being requested.
        public ProtocolType Protocol;
        //
        // 摘要:
        //     Gets or sets the service endpoint which this mapping will be
        //     created on.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private UPnpServiceEndpoint uPnpServiceEndpoint;
        public UPnpServiceEndpoint ServiceEndpoint { [MethodImpl(MethodImplOptions.NoInlining)] get { return uPnpServiceEndpoint; } [MethodImpl(MethodImplOptions.NoInlining)] set { uPnpServiceEndpoint = value; } }
        //
        // 摘要:
        //     The internal address the service should send the data to.
        public IPAddress InternalAddress;
        //
        // 摘要:
        //     The internalport receiving the data.
        public int InternalPort;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UPnpMappingOperation()
        {
            // Default values; a mapping is UDP unless the protocol is changed before use.
            MetaDescription = "mediabase";
            Protocol = ProtocolType.Udp;
        }

        //
        // 摘要:
        //     Shows the details of the mapping in a readable format.
        //
        // 返回结果:
        //     Returns a string representation of the mapping.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Null address or endpoint fields format as empty text rather than throwing.
            return string.Format("Service endpoint: {0}, External Port: {1}, Internal Address: {2}, Internal Port: {3}, Protocol: {4}, Description: {5}", ServiceEndpoint, ExternalPort, InternalAddress, InternalPort, Protocol, MetaDescription);
        }
    }
}
