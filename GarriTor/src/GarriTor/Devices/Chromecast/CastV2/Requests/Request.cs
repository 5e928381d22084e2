using Newtonsoft.Json;

namespace GarriTor.Devices.Chromecast.CastV2.Requests
{
    /// <summary>
    /// A CastV2 JSON payload: an object whose "type" field names the message.
    /// </summary>
    public abstract class Request
    {
        protected Request(string type)
        {
            Type = type;
        }

        [JsonProperty("type")]
        public string Type { get; private set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// A request the receiver answers with the same "requestId", so the reply can be matched.
    /// </summary>
    public abstract class RequestWithId : Request
    {
        private static int lastRequestId;

        protected RequestWithId(string type) : base(type)
        {
            RequestId = System.Threading.Interlocked.Increment(ref lastRequestId);
        }

        [JsonProperty("requestId")]
        public int RequestId { get; set; }
    }

    /// <summary>Opens the virtual connection (namespace tp.connection).</summary>
    public class ConnectRequest : Request
    {
        public ConnectRequest() : base("CONNECT") { }
    }

    /// <summary>Closes the virtual connection (namespace tp.connection).</summary>
    public class CloseRequest : Request
    {
        public CloseRequest() : base("CLOSE") { }
    }

    /// <summary>Heartbeat (namespace tp.heartbeat); the receiver answers PONG.</summary>
    public class PingRequest : Request
    {
        public PingRequest() : base("PING") { }
    }

    /// <summary>Asks the receiver for its status (namespace receiver).</summary>
    public class GetStatusRequest : RequestWithId
    {
        public GetStatusRequest() : base("GET_STATUS") { }
    }
}
