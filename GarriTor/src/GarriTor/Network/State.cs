/*
 * Named network states; None is 0, so it is the default value.
 */
namespace GarriTor.Network
{
    public enum State
    {
        None,
        Connected,
        Error,
        Disconnected,
        Listening,
    }
}
