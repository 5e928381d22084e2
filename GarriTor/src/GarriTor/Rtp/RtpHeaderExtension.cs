/*
 * Holds an RTP header extension as a 16-bit profile-defined value plus an array of 32-bit
 * extension words, exposed through plain get/set properties with no validation or copying.
 */
namespace GarriTor.Rtp {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    public class RtpHeaderExtension
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private ushort definedByProfile;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint[] extensions;
        public ushort DefinedByProfile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.definedByProfile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.definedByProfile = value;
            }
        }
        /// <summary>
        /// Null until assigned, since the constructor sets nothing; the setter stores the given
        /// array reference as is, and the class places no limit on its length.
        /// </summary>
        public uint[] Extensions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extensions;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extensions = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtpHeaderExtension()
        {
        }
    }
}
