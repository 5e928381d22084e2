using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarriTor.Devices.Chromecast.CastV2.Responses
{
    /// <summary>
    /// A RECEIVER_STATUS payload; "status" is kept as the JSON object the receiver sent.
    /// </summary>
    public class ReceiverStatusResponse
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("status")]
        public JObject Status { get; set; }
    }

    /// <summary>
    /// A receiver status that answers a request, carrying that request's id.
    /// </summary>
    public class ReceiverStatusResponseWithRequestId : ReceiverStatusResponse
    {
        [JsonProperty("requestId")]
        public int RequestId { get; set; }
    }
}
