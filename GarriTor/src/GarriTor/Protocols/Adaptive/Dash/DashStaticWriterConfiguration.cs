using System.Runtime.CompilerServices;

namespace GarriTor.Protocols.Adaptive.Dash
{
    /// <summary>
    /// DASH IsoMp4 Configuration-Class for static writing, using the ISO live profile.
    /// </summary>
    public class DashStaticWriterConfiguration : DashIsoWriterConfigurationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DashStaticWriterConfiguration(string basePath)
            : base(basePath)
        {
            // Uses the same URN as the IsoLive entry in DashProfiles, so DashProfiles.Find can
            // resolve it.
            this.ProfileUrn = "urn:mpeg:dash:profile:isoff-live:2011";
        }
    }
}
