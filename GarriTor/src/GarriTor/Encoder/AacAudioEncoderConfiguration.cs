/*
 * Holds AAC-specific encoder settings on top of the shared audio configuration, registering the
 * codec as Aac through the base constructor. A new instance starts with the LC profile, ADTS
 * output format and SBR off. The DefaultValue attributes on Profile and Format record the same
 * defaults the constructor assigns.
 */
using System.Text;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace GarriTor.Encoder
{
    public class AacAudioEncoderConfiguration : AudioEncoderConfiguration
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool sbr;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private AacProfiles profile;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AacFormats format;

        
        [MethodImpl(MethodImplOptions.NoInlining)]
		public AacAudioEncoderConfiguration() : base(Codec.Aac)
        {
            Profile = AacProfiles.Lc;
            Format = AacFormats.Adts;
        }

        
        
        /// <summary>
        /// Plain flag with no checks; false unless set.
        /// </summary>
        public bool SBR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
		get { return sbr; }
            [MethodImpl(MethodImplOptions.NoInlining)]
		set { sbr = value; }
        }

        [DefaultValue(AacProfiles.Lc)]
        
        public AacProfiles Profile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
		get { return profile; }
            [MethodImpl(MethodImplOptions.NoInlining)]
		set { profile = value; }
        }

        [DefaultValue(AacFormats.Adts)]
        
        public AacFormats Format
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
		get { return format; }
            [MethodImpl(MethodImplOptions.NoInlining)]
		set { format = value; }
        }
    }
}
