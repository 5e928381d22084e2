using System.Net.Sockets;

namespace Support
{
    /// <summary>
    /// Every member is created when this object is constructed, so none starts as null.
    /// </summary>
    internal sealed class ConnectionState
    {
        public SocketConfigurator Buffers = new SocketConfigurator();
        public ProtocolState2 Options = new ProtocolState2();
        public HeaderSet Headers = new HeaderSet();
        public SampleHelper Cookies = new SampleHelper();
        public TreeNode Timeouts = new TreeNode();
        public CallbackHolder Settings = new CallbackHolder();

        /// <summary>
        /// Only calls Shutdown. A closed socket throws ObjectDisposedException, and a failed
        /// shutdown throws SocketException.
        /// </summary>
        internal static void ShutdownSocket<T0>(T0 socket, SocketShutdown how, short key1, short key2) where T0 : Socket
        {
            socket.Shutdown(how);
        }
    }
}
