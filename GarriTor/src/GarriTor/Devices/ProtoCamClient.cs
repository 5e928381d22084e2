using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBufRemote;

namespace GarriTor.Devices
{
    /// <summary>
    /// Runs a background state machine: poll for the service, read its settings and raise
    /// OnConnected, send keep-alives every 500 ms, and on link loss raise OnDisconnected and go
    /// back to polling.
    /// </summary>
    public class ProtoCamClient
    {
        private readonly IPEndPoint remoteEndpoint;

        private NetworkStreamRpcChannel channel;
        private RpcClient client;
        private RpcController controller;
        private bool isRunning;
        private TimeSpan pollInterval = TimeSpan.FromSeconds(1);
        private Thread protoThread;
        private IProtoCamService service;
        private ProtoState State;
        private TcpClient tcpClient;

        public ProtoCamClient(IPEndPoint remoteEndpoint)
        {
            this.remoteEndpoint = remoteEndpoint;
            DelegateInvocation.Invoke();
        }

        public TimeSpan PollInterval
        {
            get => pollInterval;
            set => pollInterval = value;
        }

        /// <summary>
        /// Add and remove use a compare-exchange loop so concurrent subscribers never lose each
        /// other's handlers without taking a lock.
        /// </summary>
        private ProtoCamConnectedDelegate onConnectedDelegate = null;
        public event ProtoCamConnectedDelegate OnConnected
        {
            add
            {
                var temp = onConnectedDelegate;
                ProtoCamConnectedDelegate comparand;

                do
                {
                    comparand = temp;
                    temp = System.Threading.Interlocked.CompareExchange(ref onConnectedDelegate, ((global::GarriTor.Devices.ProtoCamConnectedDelegate)(global::System.Delegate.Combine(comparand, value))), comparand);
                } while (temp != comparand);
            }
            remove
            {
                var temp = onConnectedDelegate;
                ProtoCamConnectedDelegate comparand;

                do
                {
                    comparand = temp;
                    temp = System.Threading.Interlocked.CompareExchange(ref onConnectedDelegate, ((global::GarriTor.Devices.ProtoCamConnectedDelegate)(global::System.Delegate.Remove(comparand, value))), comparand);
                } while (temp != comparand);
            }
        }

        private ProtoCamDisconnectedDelegate onDisconnectedDelegate = null;
        public event ProtoCamDisconnectedDelegate OnDisconnected
        {
            add
            {
                var temp = onDisconnectedDelegate;
                ProtoCamDisconnectedDelegate comparand;

                do
                {
                    comparand = temp;
                    temp = System.Threading.Interlocked.CompareExchange(ref onDisconnectedDelegate, ((global::GarriTor.Devices.ProtoCamDisconnectedDelegate)(global::System.Delegate.Combine(comparand, value))), comparand);
                } while (temp != comparand);
            }
            remove
            {
                var temp = onDisconnectedDelegate;
                ProtoCamDisconnectedDelegate comparand;

                do
                {
                    comparand = temp;
                    temp = System.Threading.Interlocked.CompareExchange(ref onDisconnectedDelegate, ((global::GarriTor.Devices.ProtoCamDisconnectedDelegate)(global::System.Delegate.Remove(comparand, value))), comparand);
                } while (temp != comparand);
            }
        }

        public void Start()
        {
            // Both events must be attached before Start, so a connect or disconnect is never
            // raised with nobody listening.
            Helpers.Precondition.Evaluate(!isRunning, "General error occured: client is already running.");
            Helpers.Precondition.Evaluate(onConnectedDelegate != null, "'OnConnected' Event Delegate must be attached to the RTSP Client.");
            Helpers.Precondition.Evaluate(onDisconnectedDelegate != null, "'OnDisconnected' Event Delegate must be attached to the RTSP Client.");

            protoThread = new Thread(ProtoThreadProc)
            {
                IsBackground = true,
                Name = "ProtoClient Processing Thread"
            };

            // Set before the thread starts, because the thread loop exits as soon as it sees this
            // false.
            isRunning = true;
            protoThread.Start();
        }

        public void Stop()
        {
            Helpers.Precondition.Evaluate(isRunning, "General error occured: client is not running.");
            // The thread finishes its current step before Join returns, so Stop can block for up
            // to one poll interval or keep-alive sleep.
            isRunning = false;
            protoThread.Join();
        }

        public void SendNextFrame(PictureMediaBuffer inputBuffer)
        {
            Helpers.Precondition.Evaluate(inputBuffer != null, "Input buffer not specified");

            // Frames sent while polling or disconnected are dropped rather than queued.
            if (State != ProtoState.Running)
                return;

            // The whole backing array is compressed, not just a slice, so any unused capacity past
            // the picture data is sent too.
            var encodedBuffer = Convert.ToBase64String(CompressWithChecksum(inputBuffer.Buffer.Array));
            service.SetFrameBuffer(inputBuffer.Width, inputBuffer.Height, encodedBuffer);
        }

        private bool TryConnection()
        {
            // Returns after one attempt either way; the caller sleeps PollInterval and retries.
            while (isRunning)
                try
                {
                    tcpClient = new TcpClient(
                        remoteEndpoint.Address.ToString(),
                        remoteEndpoint.Port);
                    return true;
                }
                catch (SocketException)
                {
                    if (tcpClient != null)
                    {
                        tcpClient.Close();
                        tcpClient = null;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }

            return false;
        }

        private bool IsConnected()
        {
            // Connected reflects the last socket operation, so a dropped link may only show up
            // after a keep-alive call fails or returns.
            return tcpClient.Connected;
        }


        private void SetupRpc()
        {
            controller = new RpcController();
            client = new RpcClient(controller);
            // The channel must exist before the proxy is used, since every service call goes
            // through it.
            channel = new NetworkStreamRpcChannel(controller, tcpClient.GetStream());
            channel.Start();
            service = client.GetProxy<IProtoCamService>();
        }

        private void ChangeState(ProtoState newState)
        {
            State = newState;
        }

        private void ProtoThreadProc()
        {
            while (isRunning)
                switch (State)
                {
                    case ProtoState.PollConnect:
                        if (!TryConnection())
                            Thread.Sleep(PollInterval);
                        else
                            ChangeState(ProtoState.Connected);
                        break;

                    case ProtoState.Connected:
                        SetupRpc();

                        var eventArgs = new ProtoCamConnectEventArgs
                        {
                            Width = service.GetDisplayWidth(),
                            Height = service.GetDisplayHeight(),
                            FramesPerSecond = service.GetFramesPerSecond(),
                            ColorDepth = 24,
                            ParentProcessName = service.GetParentProcessName(),
                            MajorVersion = service.GetMajorVersion(),
                            MinorVersion = service.GetMinorVersion()
                        };

                        // Raised on the client's own thread; a handler that blocks stalls
                        // keep-alives and link checks.
                        onConnectedDelegate?.Invoke(this, eventArgs);
                        ChangeState(ProtoState.Running);
                        break;

                    case ProtoState.Running:
                        if (!IsConnected())
                            State = ProtoState.Disconnected;
                        else
                        {
                            service.UpdateKeepAlive();
                            Thread.Sleep(500);
                        }
                        break;

                    case ProtoState.Disconnected:
                        // Channel closes before the socket so its reader stops cleanly instead of
                        // failing on a closed stream.
                        channel.CloseAndJoin(true);
                        tcpClient.Close();
                        onDisconnectedDelegate?.Invoke(this);
                        ChangeState(ProtoState.PollConnect);
                        break;
                }
        }

        /// <summary>
        /// Wraps raw deflate data as a zlib stream: a two-byte header, the deflate body, then the
        /// Adler-32 of the uncompressed input in big-endian order.
        /// </summary>
        private byte[] CompressWithChecksum(byte[] input)
        {
            var deflateBytes = CompressDeflate(input);
            var zlibStream = new MemoryStream();
            zlibStream.WriteByte(0x58);
            zlibStream.WriteByte(0x85);

            //deflate + checksum
            zlibStream.Write(deflateBytes, 0, deflateBytes.Length);
            // HostToNetworkOrder makes the checksum big-endian on little-endian hosts, as zlib
            // requires.
            zlibStream.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(Adler32(input))), 0, 4);
            return zlibStream.ToArray();
        }

        private static byte[] CompressDeflate(byte[] input)
        {
            using (var ms = new MemoryStream(input))
            using (var outStream = new MemoryStream())
            using (var zip = new DeflateStream(outStream, CompressionMode.Compress))
            {
                ms.CopyTo(zip);
                // Closing the deflate stream flushes its last block; reading outStream before this
                // would give truncated data.
                zip.Close();
                return outStream.ToArray();
            }
        }

        /// <summary>
        /// Adler-32: s1 is 1 plus the byte sum, s2 the sum of the running s1 values, both mod
        /// 65521. For bytes {1, 2}: s1 = 4, s2 = 2 + 4 = 6, result 0x00060004. An empty input gives
        /// 1.
        /// </summary>
        private static int Adler32(byte[] bytes)
        {
            uint s1 = 1;
            uint s2 = 0;

            foreach (var x in bytes)
            {
                s1 = (s1 + x) % 65521;
                s2 = (s2 + s1) % 65521;
            }

            // s2 fits in 16 bits, so the shift never loses bits; the cast keeps the bit pattern.
            return (int) ((s2 << 16) + s1);
        }

        private enum ProtoState
        {
            PollConnect,
            Connected,
            Running,
            Disconnected,
            Error
        }
    }
}
