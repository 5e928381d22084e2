using System.Runtime.CompilerServices;

namespace GarriTor.Container.Mpeg2Ts
{
    /// <summary>
    /// Represents the MPEG2 TS in its entirety.
    /// </summary>
    internal class MpegTransportStream
    {
        /// <summary>
        /// The class holds no fields, so construction sets up nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MpegTransportStream()
        {
        }
    }
}
