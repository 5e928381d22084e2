/*
 * STUN message type codes; in these values, bit 0x0100 marks a response and bit 0x0010 marks an
 * error.
 */
namespace GarriTor.Network.Stun
{
    internal enum StunMessageType
    {
        BindingRequest = 0x0001,
        BindingResponse = 0x0101,
        BindingErrorResponse = 0x0111,
        SharedSecretRequest = 0x0002,
        SharedSecretResponse = 0x0102,
        SharedSecretErrorResponse = 0x0112
    }
}
