using System;
using GarriTor.Rtsp;
using GarriTor.Sdp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtspMessageTests
    {
        [Fact]
        public void ParsesAResponseWithHeadersAndAnSdpBody()
        {
            var text = "RTSP/1.0 200 OK\r\n" +
                       "CSeq: 2\r\n" +
                       "Session: 12345678;timeout=60\r\n" +
                       "Range: npt=10.5-20\r\n" +
                       "RTP-Info: url=rtsp://127.0.0.1/t/trackID=1;seq=17;rtptime=-5,url=rtsp://127.0.0.1/t/trackID=2;seq=3;rtptime=90000\r\n" +
                       "Content-Type: application/sdp\r\n" +
                       "Content-Length: " + SdpTests.H264Sdp.Length + "\r\n" +
                       "\r\n" + SdpTests.H264Sdp;

            var message = new RtspMessage();
            Assert.True(message.Parse(text));
            Assert.Equal(MessageType.Response, message.MessageType);
            var response = message.Response;
            Assert.True(response.IsOk);
            Assert.Equal(2, response.GetCSeq().SequenceNumber);

            var session = response.FindHeader<Session>(HeaderType.Session);
            Assert.Equal("12345678", session.SessionId);
            Assert.Equal(60, session.TimeoutSeconds);

            var range = response.FindHeader<Range>(HeaderType.Range);
            Assert.Equal(TimeSpan.FromSeconds(10.5), range.FromTime);
            Assert.Equal(TimeSpan.FromSeconds(20), range.ToTime);
            Assert.Equal("Range: npt=10.5-20\r\n", range.ToString());

            var rtpInfo = response.FindHeader<RtpInfo>(HeaderType.RtpInfo);
            Assert.Equal(2, rtpInfo.Tracks.Count);
            Assert.Equal(17u, rtpInfo.Tracks[0].Sequence);
            Assert.Equal(-5, rtpInfo.Tracks[0].RtpTime);
            Assert.Equal(90000, rtpInfo.FindTrack(new Url("rtsp://127.0.0.1/t/trackID=2")).RtpTime);
            Assert.StartsWith("RTP-Info: url=rtsp://127.0.0.1/t/trackID=1;seq=17;rtptime=-5,", rtpInfo.ToString());
            // RFC 2326 12.33: rtptime is the unsigned 32-bit RTP timestamp.
            var upper = new RtpInfo();
            Assert.True(upper.Parse("url=rtsp://127.0.0.1/t/trackID=1;seq=1;rtptime=3000000000"));
            Assert.Contains(";rtptime=3000000000\r\n", upper.ToString());

            Assert.Equal("H264/90000", ((SdpMessage)response.Sdp).FindMedia("video").FindRtpMap(96).KeyValueList[0].Key);
        }

        [Fact]
        public void FormatsAndReparsesARequest()
        {
            var setup = new RtspSetup(new Url("rtsp://127.0.0.1:8554/t/trackID=1"));
            setup.Headers.Add(new CSeq { SequenceNumber = 3 });
            setup.Headers.Add(new Transport { TransportProtocol = Transport.RtpAvp, Scheme = "TCP", Mode = "", Interleaved = "0-1" });
            setup.Headers.Add(new Session { SessionId = "abc", TimeoutSeconds = 30 });

            var text = setup.ToString();
            Assert.StartsWith("SETUP rtsp://127.0.0.1:8554/t/trackID=1 RTSP/1.0\r\n", text);
            Assert.Contains("Transport: RTP/AVP/TCP;interleaved=0-1\r\n", text);

            var message = new RtspMessage();
            Assert.True(message.Parse(text));
            Assert.Equal(MethodType.Setup, message.Request.MethodInfo.MethodType);
            Assert.Equal(3, message.Request.GetCSeq().SequenceNumber);
            Assert.Equal("0-1", message.Request.FindHeader<Transport>(HeaderType.Transport).Interleaved);
            Assert.Equal(30, message.Request.FindHeader<Session>(HeaderType.Session).TimeoutSeconds);
            Assert.Contains("Transport: RTP/AVP/TCP;interleaved=0-1\r\n", message.Request.ToString());

            Assert.False(new RtspMessage().Parse("FETCH rtsp://127.0.0.1/ RTSP/1.0\r\n\r\n"));
        }

        [Fact]
        public void AnswersADigestChallenge()
        {
            var challenge = new WwwAuth { AuthenticationType = AuthenticationType.Digest, Realm = "cam", Nonce = "n0nce" };
            var authorization = new Authorization(challenge, "rtsp://127.0.0.1/t", "DESCRIBE", "user", "pass");

            // RFC 2617: MD5(MD5(user:realm:pass):nonce:MD5(method:uri)).
            Assert.Equal("7a1dbb54baa2c6816029c36442d91dcf", authorization.GenerateResponse());

            var parsed = new Authorization();
            Assert.True(parsed.Parse(authorization.ToString().Substring("Authorization: ".Length)));
            Assert.Equal("cam", parsed.Realm);
            Assert.Equal("n0nce", parsed.Nonce);
            Assert.Equal("rtsp://127.0.0.1/t", parsed.Uri);
            Assert.Equal(authorization.GenerateResponse(), parsed.Response);

            var basic = new Authorization { AuthenticationType = AuthenticationType.Basic, Username = "user", Password = "pass" };
            Assert.Equal("Authorization: Basic dXNlcjpwYXNz\r\n", basic.ToString());
        }
    }
}
