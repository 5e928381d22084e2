// Stand-in for the remote virtual camera (the ProtoCam service) that ProtoCamClient feeds. It listens
// on 127.0.0.1, serves IProtoCamService over the ProtoBufRemote stand-in, reports a fixed display
// and unpacks each frame it receives (base64, zlib, Adler-32 check) into LastFrame.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GarriTor.Devices;
using ProtoBufRemote;

namespace GarriTor.Stubs.ProtoCam
{
    public class LoopbackProtoCamService : IProtoCamService, IDisposable
    {
        private readonly TcpListener listener;
        private readonly Thread acceptThread;
        private TcpClient connection;
        private NetworkStreamRpcChannel channel;

        public LoopbackProtoCamService(int width, int height, int framesPerSecond)
        {
            DisplayWidth = width;
            DisplayHeight = height;
            FramesPerSecond = framesPerSecond;
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            acceptThread = new Thread(Accept) { IsBackground = true };
            acceptThread.Start();
        }

        public IPEndPoint EndPoint => (IPEndPoint)listener.LocalEndpoint;
        public int DisplayWidth { get; }
        public int DisplayHeight { get; }
        public int FramesPerSecond { get; }
        public int KeepAlives { get; private set; }
        public int LastFrameWidth { get; private set; }
        public int LastFrameHeight { get; private set; }
        public byte[] LastFrame { get; private set; }
        public AutoResetEvent FrameReceived { get; } = new AutoResetEvent(false);

        private void Accept()
        {
            try
            {
                connection = listener.AcceptTcpClient();
                var controller = new RpcController();
                new RpcServer(controller).RegisterService<IProtoCamService>(this);
                channel = new NetworkStreamRpcChannel(controller, connection.GetStream());
                channel.Start();
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }

        public void SetFrameBuffer(int width, int height, string frameBuffer)
        {
            byte[] zlib = Convert.FromBase64String(frameBuffer);
            byte[] picture;
            using (var deflate = new DeflateStream(new MemoryStream(zlib, 2, zlib.Length - 6), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                deflate.CopyTo(output);
                picture = output.ToArray();
            }
            uint s1 = 1, s2 = 0;
            foreach (byte b in picture)
            {
                s1 = (s1 + b) % 65521;
                s2 = (s2 + s1) % 65521;
            }
            int n = zlib.Length;
            uint expected = (uint)(zlib[n - 4] << 24 | zlib[n - 3] << 16 | zlib[n - 2] << 8 | zlib[n - 1]);
            if (((s2 << 16) | s1) != expected)
                throw new InvalidDataException("Frame checksum mismatch");
            LastFrameWidth = width;
            LastFrameHeight = height;
            LastFrame = picture;
            FrameReceived.Set();
        }

        public int GetDisplayWidth() => DisplayWidth;
        public int GetDisplayHeight() => DisplayHeight;
        public int GetFramesPerSecond() => FramesPerSecond;
        public string GetParentProcessName() => "loopback";
        public int GetMajorVersion() => 1;
        public int GetMinorVersion() => 0;
        public void UpdateKeepAlive() => KeepAlives++;

        public void Dispose()
        {
            listener.Stop();
            channel?.CloseAndJoin(true);
            connection?.Close();
        }
    }
}
