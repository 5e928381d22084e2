using System.Linq;
using GarriTor.Sdp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class SdpTests
    {
        internal const string H264Sdp =
            "v=0\r\n" +
            "o=- 1234 1 IN IP4 127.0.0.1\r\n" +
            "s=Camera\r\n" +
            "c=IN IP4 0.0.0.0\r\n" +
            "t=0 0\r\n" +
            "a=range:npt=0-\r\n" +
            "m=video 0 RTP/AVP 96\r\n" +
            "a=rtpmap:96 H264/90000\r\n" +
            "a=fmtp:96 packetization-mode=1;profile-level-id=42C01E;sprop-parameter-sets=Z0LAHtkA,aM4yyA==\r\n" +
            "a=control:trackID=1\r\n";

        [Fact]
        public void ParsesQueriesAndPrintsBackADescription()
        {
            var sdp = new SdpMessage();
            Assert.True(sdp.Parse(H264Sdp));

            var video = sdp.FindMedia("video");
            Assert.Equal(new[] { 96 }, video.MediaFormats);
            Assert.Equal("H264/90000", video.FindRtpMap(96).KeyValueList[0].Key);
            var fmtp = video.FindAttribute("fmtp");
            Assert.Equal(3, fmtp.KeyValueList.Count);
            Assert.Equal("Z0LAHtkA,aM4yyA==", fmtp.FindKeyValue("sprop-parameter-sets").Value);
            Assert.Equal("trackID=1", video.FindAttribute("control").KeyValue.Value);
            Assert.NotNull(sdp.FindAttribute("range"));

            var again = SdpMessage.Create(sdp.ToString());
            Assert.Equal(sdp.ToString(), again.ToString());
            Assert.Equal("H264/90000", again.FindMedia("video").FindRtpMap(96).KeyValueList[0].Key);
        }

        [Fact]
        public void BuildsADescriptionFromMedia()
        {
            var media = new SdpMedia { Media = "audio", Port = 0, Transport = "RTP/AVP" };
            media.MediaFormats.Add(0);
            media.SubFields.Add(SdpAttribute.CreateKeyValue("rtpmap", "0 PCMU/8000"));

            var text = SdpMessage.Create(new[] { media }, "127.0.0.1").ToString();

            Assert.Contains("m=audio 0 RTP/AVP 0\r\n", text);
            Assert.Contains("a=rtpmap:0 PCMU/8000\r\n", text);
            var parsed = SdpMessage.Create(text);
            Assert.Equal("PCMU/8000", parsed.GetAllMedia("audio").Single().FindRtpMap(0).KeyValueList[0].Key);
        }
    }
}
