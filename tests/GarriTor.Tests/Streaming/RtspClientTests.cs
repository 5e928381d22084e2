using System;
using System.Collections.Concurrent;
using System.Linq;
using GarriTor.Rtp;
using GarriTor.Rtsp;
using GarriTor.Stubs.RtspServer;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtspClientTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

        private static Transaction SendAndWait(RtspManager manager, BaseMessage request)
        {
            var transaction = manager.Send(request);
            Assert.True(transaction.WaitComplete(Wait));
            return transaction;
        }

        // Reassembles the camera's access units from the RTP packets of one channel.
        internal static string[] Frames(BlockingCollection<RtpPacket> packets, int count)
        {
            var frames = new string[count];
            for (int i = 0; i < count; i++)
            {
                var frame = new H264Frame();
                RtpPacket packet;
                do
                {
                    Assert.True(packets.TryTake(out packet, 15000));
                    frame.AddPacket(packet);
                } while (!packet.Marker);
                var unit = frame.GetAssembledFrame().Buffer;
                frames[i] = string.Join("|", RtpFrameTests.Nals(unit.ExtractArray(unit.Offset, unit.Count)));
            }
            return frames;
        }

        internal static string Expected(RtspCamera camera)
        {
            return string.Join("|", RtpFrameTests.Nals(RtpFrameTests.AnnexB(camera.Sps, camera.Pps, camera.Slice)));
        }

        [Fact]
        public void ManagerRunsASessionAndReceivesInterleavedRtp()
        {
            using (var camera = new RtspCamera())
            {
                var manager = new RtspManager();
                var packets = new BlockingCollection<RtpPacket>();
                manager.InterleaveData += (s, e) =>
                {
                    foreach (var slice in e.Slices.Where(x => x.SliceType == InterleaveContentType.Payload && x.ChannelId == 0))
                        packets.Add(new RtpPacket(slice.Buffer));
                };
                Assert.True(manager.Init(null, camera.Url));
                manager.Start();
                try
                {
                    Assert.True(SendAndWait(manager, manager.CreateOptions()).IsResponseOk);
                    var describe = SendAndWait(manager, manager.CreateDescribe());
                    Assert.True(describe.IsResponseOk);
                    var track = manager.Tracks.Single();
                    Assert.EndsWith("/live/trackID=1", track.TrackUrl.ToString());

                    Assert.True(SendAndWait(manager, manager.CreateInterleaveSetup(track, 0)).IsResponseOk);
                    Assert.Equal("4711", manager.SessionInfo.SessionId);
                    Assert.True(SendAndWait(manager, manager.CreatePlay(RangeParameters.DefaultZeroInterval)).IsResponseOk);

                    Assert.All(Frames(packets, camera.FramesPerPlay), f => Assert.Equal(Expected(camera), f));
                    Assert.True(SendAndWait(manager, manager.CreateTeardown()).IsResponseOk);
                    Assert.Equal(new[] { "OPTIONS", "DESCRIBE", "SETUP", "channel=0-1", "PLAY", "TEARDOWN" }, camera.Received);
                }
                finally
                {
                    manager.Stop();
                    manager.Close();
                }
            }
        }
    
        // The manager answers a 401 by sending the request again. The scheme names of the
        // WWW-Authenticate parser are hidden strings, so the Digest challenge is not understood and
        // the retries carry no Authorization; after MaximumAuthenticationAttempts the 401 is the
        // transaction's answer, and the host's response callback gets it once.
        [Fact]
        public void ManagerRetriesARequestRefusedWith401()
        {
            using (var camera = new RtspCamera("user", "pass"))
            {
                var manager = new RtspManager();
                var responses = new BlockingCollection<RtspResponse>();
                manager.OnResponseReceived += (s, response) => responses.Add(response);
                manager.SetCredentials("user", "pass");
                Assert.True(manager.Init(null, camera.Url));
                manager.Start();
                try
                {
                    var describe = SendAndWait(manager, manager.CreateDescribe());
                    Assert.Equal(401, describe.Response.ResponseLine.ResponseCode);
                    Assert.Equal(Enumerable.Repeat("DESCRIBE", 1 + manager.MaximumAuthenticationAttempts), camera.Received);
                    Assert.True(responses.TryTake(out var surfaced, Wait));
                    Assert.Same(describe.Response, surfaced);
                    Assert.Equal(0, responses.Count);
                }
                finally
                {
                    manager.Stop();
                    manager.Close();
                }
            }
        }

        // A host may stop the manager from its own callback, for example once TEARDOWN is answered.
        [Fact]
        public void ManagerStopsFromItsResponseCallback()
        {
            using (var camera = new RtspCamera())
            {
                var manager = new RtspManager();
                var stopped = new System.Threading.ManualResetEventSlim();
                manager.OnResponseReceived += (s, response) => { manager.Stop(); stopped.Set(); };
                Assert.True(manager.Init(null, camera.Url));
                manager.Start();
                try
                {
                    manager.Send(manager.CreateOptions());
                    Assert.True(stopped.Wait(Wait));
                }
                finally
                {
                    manager.Close();
                }
            }
        }

        private static void PullStream(RtspCamera camera, GarriTor.Rtsp.Extensions.TransportModifier modifier, GarriTor.Rtsp.Extensions.DeliveryMethod method)
        {
            var manager = new GarriTor.Rtsp.Extensions.RtspSessionManager();
            if (modifier != null)
                manager.AddTransportModifier(modifier);
            var report = manager.Discover(new Url(camera.Url), null, "", "");
            try
            {
                Assert.True(report.Successful);
                var track = report.Tracks.Single();
                Assert.Equal(Codec.H264, track.Codec);
                Assert.Equal(320, ((VideoTrackDescriptor)track.Media).Width);
                Assert.Equal(240, ((VideoTrackDescriptor)track.Media).Height);

                var subStream = report.Session.RtspSubStreams.Single();
                subStream.UseSubStream = true;
                var packets = new BlockingCollection<RtpPacket>();
                subStream.OnInterleaveData += (s, slice) =>
                {
                    if (slice.ChannelId == track.ChannelId)
                        packets.Add(s.CreateRtpFromSlice(slice));
                };
                Assert.True(subStream.Setup(0, method));
                Assert.True(subStream.Play());
                Assert.All(Frames(packets, camera.FramesPerPlay), f => Assert.Equal(Expected(camera), f));
                Assert.True(report.Session.Teardown());
                Assert.Equal(new[] { "DESCRIBE", "SETUP", "channel=0-1", "PLAY", "TEARDOWN" }, camera.Received);
            }
            finally
            {
                manager.TearDownSession();
            }
        }

        [Fact]
        public void SessionManagerPullsAStreamFromAnRtspUrl()
        {
            using (var camera = new RtspCamera())
                PullStream(camera, null, GarriTor.Rtsp.Extensions.DeliveryMethod.TcpInterleave);
        }

        [Fact]
        public void SessionManagerPullsAStreamThroughTheHttpTunnel()
        {
            using (var camera = new RtspCamera())
            {
                PullStream(camera, new GarriTor.Rtsp.Extensions.RtspOverHttp(), GarriTor.Rtsp.Extensions.DeliveryMethod.RtspOverHttp);
                // The tunnel's GET and POST declare the tunnelled content type.
                lock (camera.HttpRequests)
                {
                    Assert.Contains(camera.HttpRequests, r => r.StartsWith("GET ") && r.Contains("\r\nAccept: application/x-rtsp-tunnelled"));
                    Assert.Contains(camera.HttpRequests, r => r.StartsWith("POST ") && r.Contains("\r\nContent-Type: application/x-rtsp-tunnelled"));
                }
            }
        }
}
}
