/*
 * Defines the callback shape for disconnect notifications, which receive only the sender object.
 */
namespace GarriTor.Rtsp
{
	public delegate void DisconnectedCallback(object sender);
}
