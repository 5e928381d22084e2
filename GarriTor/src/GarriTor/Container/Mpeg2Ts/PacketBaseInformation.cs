using System.Runtime.CompilerServices;

namespace GarriTor.Container.Mpeg2Ts
{
    /// <summary>
    /// Information about the MPEG2 packet itself.
    /// </summary>
    public static class PacketBaseInformation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PacketBaseInformation()
        {
            // Every transport stream packet is 188 bytes, and the adaptation field length limits
            // derive from this.
            PacketLength = 188;
        }

        public static long PacketLength;

    }
}
