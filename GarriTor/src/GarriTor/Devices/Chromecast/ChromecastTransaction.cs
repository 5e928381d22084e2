/*
 * Pairs a request carrying an id with the receiver status response later matched to it.
 */
using GarriTor.Devices.Chromecast.CastV2.Requests;
using GarriTor.Devices.Chromecast.CastV2.Responses;

namespace GarriTor.Devices.Chromecast
{
    public class ChromecastTransaction
    {
        public RequestWithId Request { get; set; }
        public ReceiverStatusResponseWithRequestId Response { get; set; }
    }
}
