using System.IO;
using GarriTor.Devices.Chromecast;
using GarriTor.Devices.Chromecast.CastV2;
using GarriTor.Devices.Chromecast.CastV2.Requests;
using GarriTor.Devices.Chromecast.CastV2.Responses;
using Newtonsoft.Json;
using ProtoBuf;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class ChromecastTests
    {
        [Fact]
        public void BuildsCastV2FramesAndMatchesTheStatusReply()
        {
            var ping = MessageFactory.Ping();
            var wire = new MemoryStream();
            Serializer.Serialize(wire, ping);
            var bytes = wire.ToArray();
            // Field 1 (protocol_version, varint 0), then field 2 (source_id) "sender-0".
            Assert.Equal(new byte[] { 0x08, 0x00, 0x12, 0x08 }, new[] { bytes[0], bytes[1], bytes[2], bytes[3] });

            var back = Serializer.Deserialize<CastMessage>(new MemoryStream(bytes));
            Assert.Equal("urn:x-cast:com.google.cast.tp.heartbeat", back.Namespace);
            Assert.Equal("receiver-0", back.DestinationId);
            Assert.Equal("PING", back.GetResponseType());
            Assert.Equal("CONNECT", MessageFactory.Connect("web-5").GetResponseType());

            var request = new GetStatusRequest();
            var status = MessageFactory.CreateReceiverMessage(request);
            Assert.Equal("urn:x-cast:com.google.cast.receiver", status.Namespace);
            Assert.Equal(request.RequestId, JsonConvert.DeserializeObject<ReceiverStatusResponseWithRequestId>(status.PayloadUtf8).RequestId);

            var transactions = new ChromecastTransactionManager();
            Assert.NotNull(transactions.Add(request));
            Assert.Null(transactions.Add(request));
            var reply = JsonConvert.DeserializeObject<ReceiverStatusResponseWithRequestId>(
                "{\"type\":\"RECEIVER_STATUS\",\"requestId\":" + request.RequestId + ",\"status\":{\"volume\":{\"level\":0.5}}}");
            var matched = transactions.Find(reply);
            Assert.Same(request, matched.Request);
            Assert.Equal(0.5, (double)matched.Response.Status["volume"]["level"]);
            transactions.Delete(request.RequestId);
            Assert.Null(transactions.Find(reply));
        }
    }
}
