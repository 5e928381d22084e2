/*
 * Lists the ways a multicast network interface can be chosen.
 */
namespace GarriTor.Network
{
    public enum MulticastNetworkInterfaceResolveMethod
    {
        Default,
        Automatic,
        Manual
    }
}
