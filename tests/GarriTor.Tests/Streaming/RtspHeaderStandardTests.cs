using System;
using System.Globalization;
using System.Linq;
using System.Text;
using GarriTor.Rtsp;
using GarriTor.Sdp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtspHeaderStandardTests
    {
        private static readonly DateTime When = new DateTime(1994, 11, 6, 8, 49, 37, DateTimeKind.Utc);
        private const string HttpDate = "Sun, 06 Nov 1994 08:49:37 GMT";

        [Fact]
        public void HeadersAreWrittenAndReadBackAsRfc2326GivesThem()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // RFC 2326 3.7: dates are HTTP dates, whatever the machine's culture.
                Assert.Equal("Date: " + HttpDate + "\r\n", new Date { HttpTime = When }.ToString());
                Assert.Equal("Expires: " + HttpDate + "\r\n", new Expires { HttpTime = When }.ToString());
                Assert.Equal("Last-Modified: " + HttpDate + "\r\n", new LastModified { HttpTime = When }.ToString());
                Assert.Equal("If-Modified-Since: " + HttpDate + "\r\n", new IfModifiedSince { HttpTime = When }.ToString());
                string written = new Timestamp { Time = 12.5, Delay = 0.25 }.ToString();

                var message = new RtspMessage();
                Assert.True(message.Parse("RTSP/1.0 200 OK\r\nCSeq: 4\r\n" +
                    "Transport: RTP/AVP/TCP;unicast;interleaved=2-3;ssrc=0A1B2C3D\r\n" +
                    "Timestamp: 3.75 0.5\r\n" +
                    "Date: " + HttpDate + "\r\n" +
                    "X-Camera: north gate\r\n\r\n"));
                var response = message.Response;
                var transport = response.FindHeader<Transport>(HeaderType.Transport);
                Assert.Equal("2-3", transport.Interleaved);
                Assert.Equal("0A1B2C3D", transport.Ssrc);
                var timestamp = response.FindHeader<Timestamp>(HeaderType.Timestamp);
                Assert.Equal(3.75, timestamp.Time);
                Assert.Equal(0.5, timestamp.Delay);
                Assert.Equal(When, response.FindHeader<Date>(HeaderType.Date).HttpTime.ToUniversalTime());

                // A header name is followed by ": "; copies keep the value as it was.
                var copy = message.DeepCopy().DeepCopy().Response;
                Assert.Equal("north gate", copy.GenericHeaders.Single().HeaderValue);

                Assert.True(message.Parse("RTSP/1.0 200 OK\r\nCSeq: 5\r\n" + written + "\r\n"));
                Assert.Equal(12.5, message.Response.FindHeader<Timestamp>(HeaderType.Timestamp).Time);
                Assert.Equal(0.25, message.Response.FindHeader<Timestamp>(HeaderType.Timestamp).Delay);
                Assert.True(message.Parse("RTSP/1.0 200 OK\r\nCSeq: 6\r\nTimestamp: soon\r\n\r\n"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            var unicast = new Transport();
            unicast.Parse("RTP/AVP;unicast;client_port=5000-5001");
            Assert.Equal("", unicast.Port);
            // RFC 2326 allows linear white space after each ";".
            var spaced = new Transport();
            spaced.Parse("RTP/AVP/TCP; unicast; interleaved=0-1; ssrc=1234ABCD");
            Assert.Equal(new[] { "0-1", "1234ABCD" }, new[] { spaced.Interleaved, spaced.Ssrc });
        }

        [Fact]
        public void ContentLengthCountsTheUtf8BytesOfTheBody()
        {
            var sdp = SdpMessage.Create("v=0\r\no=- 1 1 IN IP4 127.0.0.1\r\ns=Kamera Süd\r\nt=0 0\r\n");
            int bytes = Encoding.UTF8.GetByteCount(sdp.ToString());
            Assert.NotEqual(sdp.ToString().Length, bytes);

            var announce = new RtspAnnounce(new Url("rtsp://127.0.0.1/t")) { Sdp = sdp };
            Assert.Equal(bytes, announce.FindHeader<ContentLength>(HeaderType.ContentLength).Length);
            var response = new RtspResponse { Sdp = sdp };
            Assert.Equal(bytes, response.FindHeader<ContentLength>(HeaderType.ContentLength).Length);
        }
    }
}
