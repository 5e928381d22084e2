/*
 * Gives ClusterReader a constructor that hands the descriptor to the base class, and adds a static
 * helper for a TCP socket option.
 */
namespace Support {

    internal sealed class SocketConfigurator2 : ClusterReader {

        public SocketConfigurator2(ElementDescriptor descriptor) : 
                base(descriptor) {
        }

        [System.Security.SecuritySafeCriticalAttribute()]
        internal static void ConfigureTcpSocket<T>(T socket, bool noDelay, char keyA, short keyB) where T : System.Net.Sockets.Socket {
            // Setting true turns off Nagle's algorithm, so small sends go out without waiting to
            // be batched.
            socket.NoDelay = noDelay;
        }
    }
}
