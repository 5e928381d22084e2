/*
 * Callback signature for timeout notifications, passing only the sender object.
 */
namespace GarriTor.Network
{
    public delegate void TimeoutEventDelegate(object sender);
}
