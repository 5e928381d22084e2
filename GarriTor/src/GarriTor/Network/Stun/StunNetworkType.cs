/*
 * Network categories from classic STUN classification; UdpBlocked is 0, so it is the default.
 */
namespace GarriTor.Network.Stun
{
    public enum StunNetworkType
    {
        UdpBlocked,
        OpenInternet,
        SymmetricUdpFirewall,
        FullCone,
        RestrictedCone,
        PortRestrictedCone,
        Symmetric
    }
}
