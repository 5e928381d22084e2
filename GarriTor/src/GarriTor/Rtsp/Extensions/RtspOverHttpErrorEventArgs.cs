/*
 * Event data raised when the tunnel's HTTP reply is not 200 OK.
 */
namespace GarriTor.Rtsp.Extensions
{
    public class RtspOverHttpErrorEventArgs : TransportModifierErrorEventArgs
    {
    }
}
