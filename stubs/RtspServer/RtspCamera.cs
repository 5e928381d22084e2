// Stand-in for an RTSP camera on this machine (127.0.0.1, a free port). It speaks RTSP over TCP and
// over the HTTP tunnel (GET/POST with x-sessioncookie, base64 requests), answers OPTIONS, DESCRIBE
// (an SDP of its own for one H.264 track), SETUP (RTP over the RTSP connection only), PLAY (then
// sends interleaved RTP of the access units it packetizes with the project's H264FrameCreator),
// GET_PARAMETER/SET_PARAMETER and TEARDOWN. With credentials it asks for Digest authentication
// and checks the response. Requests are parsed and responses built with the project's own classes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GarriTor.Rtp;
using GarriTor.Rtsp;
using GarriTor.Sdp;
using Authorization = GarriTor.Rtsp.Authorization;

namespace GarriTor.Stubs.RtspServer
{
    public sealed class RtspCamera : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Dictionary<string, Socket> tunnels = new Dictionary<string, Socket>();
        private readonly List<Socket> sockets = new List<Socket>();
        private readonly string user, password;
        private const string Realm = "camera", Nonce = "5f0c1a";
        private readonly H264FrameCreator creator = new H264FrameCreator(1400, 0x0C0FFEE, 90000, 96);

        public RtspCamera(string user = null, string password = null)
        {
            this.user = user;
            this.password = password;
            var random = new Random(7);
            Sps = new byte[] { 0x67, 0x42, 0xC0, 0x1E, 0xDA, 0x05, 0x07, 0xE4 }; // baseline, level 3.0, 320x240
            Pps = new byte[] { 0x68, 0xCE, 0x32, 0xC8 };
            var slice = new byte[3000];
            random.NextBytes(slice);
            slice[0] = 0x65;
            for (int i = 1; i < slice.Length; i++) if (slice[i] == 0) slice[i] = 0x80;
            Slice = slice;
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public byte[] Sps { get; }
        public byte[] Pps { get; }
        public byte[] Slice { get; }
        public int FramesPerPlay { get; set; } = 3;
        public string Url => "rtsp://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/live";

        /// <summary>The methods received, in order, with "+auth" when an Authorization header came.</summary>
        public List<string> Received { get; } = new List<string>();

        /// <summary>The header blocks of the HTTP GET and POST requests received, in order.</summary>
        public List<string> HttpRequests { get; } = new List<string>();

        private void AcceptLoop()
        {
            while (true)
            {
                Socket socket;
                try
                {
                    socket = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                lock (sockets) sockets.Add(socket);
                new Thread(() => Serve(socket)) { IsBackground = true }.Start();
            }
        }

        private void Serve(Socket socket)
        {
            var input = new List<byte>();
            var base64 = new StringBuilder();
            var rtsp = new List<byte>();
            Socket output = socket;
            bool tunnelled = false;
            var buffer = new byte[8192];
            try
            {
                while (true)
                {
                    // Bytes that came in one segment with the POST header are decoded before reading on.
                    if (!tunnelled || input.Count == 0)
                    {
                        int count = socket.Receive(buffer);
                        if (count == 0) return;
                        input.AddRange(buffer.Take(count));
                    }
                    if (tunnelled)
                    {
                        // Each group of four base64 characters decodes on its own, padding included.
                        base64.Append(Encoding.ASCII.GetString(input.ToArray()).Trim());
                        input.Clear();
                        int whole = base64.Length / 4 * 4;
                        for (int i = 0; i < whole; i += 4)
                            rtsp.AddRange(Convert.FromBase64String(base64.ToString(i, 4)));
                        base64.Remove(0, whole);
                        HandleRtsp(rtsp, output);
                        continue;
                    }
                    string text = Encoding.ASCII.GetString(input.ToArray());
                    if (text.StartsWith("GET ") || text.StartsWith("POST "))
                    {
                        int end = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                        if (end < 0) continue;
                        string header = text.Substring(0, end);
                        lock (HttpRequests) HttpRequests.Add(header);
                        string cookie = header.Split(new[] { "\r\n" }, StringSplitOptions.None)
                            .Where(l => l.StartsWith("x-sessioncookie:", StringComparison.OrdinalIgnoreCase))
                            .Select(l => l.Substring(16).Trim()).FirstOrDefault() ?? "";
                        input.RemoveRange(0, end + 4);
                        if (text.StartsWith("GET "))
                        {
                            lock (tunnels) tunnels[cookie] = socket;
                            socket.Send(Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: application/x-rtsp-tunnelled\r\nCache-Control: no-cache\r\n\r\n"));
                        }
                        else
                        {
                            lock (tunnels) tunnels.TryGetValue(cookie, out output);
                            tunnelled = output != null;
                            if (!tunnelled) return;
                        }
                        continue;
                    }
                    HandleRtsp(input, output);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        // Takes every complete request off the front of the buffer; interleaved frames from the
        // client (RTCP) are skipped.
        private void HandleRtsp(List<byte> data, Socket output)
        {
            while (data.Count > 0)
            {
                if (data[0] == (byte)'$')
                {
                    if (data.Count < 4 || data.Count < 4 + (data[2] << 8 | data[3])) return;
                    data.RemoveRange(0, 4 + (data[2] << 8 | data[3]));
                    continue;
                }
                string text = Encoding.UTF8.GetString(data.ToArray());
                int end = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (end < 0) return;
                var message = new RtspMessage();
                if (!message.Parse(text.Substring(0, end + 4)) || message.MessageType != MessageType.Request)
                {
                    data.Clear();
                    return;
                }
                int length = message.Request.FindHeader<ContentLength>(HeaderType.ContentLength)?.Length ?? 0;
                if (end + 4 + length > data.Count) return;
                data.RemoveRange(0, end + 4 + length);
                Answer(message.Request, output);
            }
        }

        private void Answer(RtspRequest request, Socket output)
        {
            var method = request.MethodInfo.MethodType;
            var authorization = request.FindHeader<Authorization>(HeaderType.Authorization);
            lock (Received) Received.Add(request.MethodInfo.MethodName + (authorization != null ? "+auth" : ""));

            if (user != null && method != MethodType.Options && !Authorized(request, authorization))
            {
                var challenge = RtspResponse.CreateFrom(request, 401, null);
                challenge.GenericHeaders.Add(new GenericHeader { HeaderName = "WWW-Authenticate", HeaderValue = "Digest realm=\"" + Realm + "\", nonce=\"" + Nonce + "\"" });
                Send(output, challenge.ToString());
                return;
            }

            RtspResponse response;
            switch (method)
            {
                case MethodType.Options:
                    response = RtspResponse.CreateFrom(request, 200, null, new PublicHeader { Content = "OPTIONS, DESCRIBE, SETUP, PLAY, TEARDOWN, GET_PARAMETER, SET_PARAMETER" });
                    break;
                case MethodType.Describe:
                    response = RtspResponse.CreateFrom(request, 200, Description(), new ContentBase { Url = new Url(Url + "/") });
                    break;
                case MethodType.Setup:
                    var transport = request.FindHeader<Transport>(HeaderType.Transport);
                    if (string.IsNullOrEmpty(transport?.Interleaved))
                    {
                        response = RtspResponse.CreateFrom(request, 461, null);
                        break;
                    }
                    response = RtspResponse.CreateFrom(request, 200, null,
                        new Transport { TransportProtocol = Transport.RtpAvp, Scheme = "TCP", Mode = "", Interleaved = transport.Interleaved },
                        new Session { SessionId = "4711", TimeoutSeconds = 60 });
                    lock (Received) Received.Add("channel=" + transport.Interleaved);
                    break;
                case MethodType.Play:
                    var info = new RtpInfo();
                    info.Tracks.Add(new RtpInfoStreamUrl { Url = new Url(Url + "/trackID=1"), Sequence = creator.SequenceNumber, RtpTime = creator.Timestamp });
                    response = RtspResponse.CreateFrom(request, 200, null, Range.Create(RangeParameters.CreateOpenInterval(TimeSpan.Zero)), info);
                    Send(output, response.ToString());
                    int channel = 0;
                    lock (Received) int.TryParse(Received.LastOrDefault(r => r.StartsWith("channel="))?.Substring(8).Split('-')[0], out channel);
                    SendFrames(output, (byte)channel);
                    return;
                case MethodType.Teardown:
                case MethodType.GetParameter:
                case MethodType.SetParameter:
                    response = RtspResponse.CreateFrom(request, 200, null);
                    break;
                default:
                    response = RtspResponse.CreateFrom(request, 501, null);
                    break;
            }
            Send(output, response.ToString());
        }

        private bool Authorized(RtspRequest request, Authorization authorization)
        {
            if (authorization == null || authorization.AuthenticationType != AuthenticationType.Digest)
                return false;
            var expected = new Authorization(new WwwAuth { Realm = Realm, Nonce = Nonce }, authorization.Uri, request.MethodInfo.MethodName, user, password);
            return authorization.Username == user && authorization.Response == expected.GenerateResponse();
        }

        private SdpMessage Description()
        {
            var video = new SdpMedia { Media = "video", Port = 0, Transport = "RTP/AVP" };
            video.MediaFormats.Add(96);
            var rtpmap = new SdpAttribute();
            rtpmap.Parse("rtpmap:96 H264/90000");
            var fmtp = new SdpAttribute();
            fmtp.Parse("fmtp:96 packetization-mode=1;profile-level-id=42C01E;sprop-parameter-sets=" + Convert.ToBase64String(Sps) + "," + Convert.ToBase64String(Pps));
            video.SubFields.Add(rtpmap);
            video.SubFields.Add(fmtp);
            video.SubFields.Add(SdpAttribute.CreateKeyValue("control", "trackID=1"));
            return SdpMessage.Create(new[] { video });
        }

        private void SendFrames(Socket output, byte channel)
        {
            var unit = new[] { Sps, Pps, Slice }.SelectMany(n => new byte[] { 0, 0, 0, 1 }.Concat(n)).ToArray();
            for (int i = 0; i < FramesPerPlay; i++)
            {
                var frame = creator.CreateFrame(new MediaBuffer<byte>(unit, TimeSpan.FromMilliseconds(40 * i), TimeSpan.FromMilliseconds(40 * (i + 1))));
                RtpPacket packet;
                while ((packet = frame.GetNextPacket()) != null)
                {
                    var bytes = packet.ToByteArray();
                    var framed = new byte[4 + bytes.Count];
                    framed[0] = (byte)'$';
                    framed[1] = channel;
                    framed[2] = (byte)(bytes.Count >> 8);
                    framed[3] = (byte)bytes.Count;
                    Array.Copy(bytes.Array, bytes.Offset, framed, 4, bytes.Count);
                    lock (output) output.Send(framed);
                }
            }
        }

        private static void Send(Socket output, string text)
        {
            lock (output) output.Send(Encoding.UTF8.GetBytes(text));
        }

        public void Dispose()
        {
            listener.Stop();
            lock (sockets)
                foreach (var socket in sockets)
                    socket.Close();
        }
    }
}
