/*
 * Keeps a fixed table of DASH profiles, each pairing a profile URN with a DashProfileType, and
 * looks entries up by either key. The static constructor fills the shared Profiles list with six
 * entries before any member of DashProfiles is first used. Both Find overloads then scan that list
 * in order and return the first match, or null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Protocols.Adaptive.Dash
{
    /// <summary>
    /// DASH-profile associating a profile URN with its profile type.
    /// </summary>
    public class DashProfile
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Uri _uri;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DashProfileType _profileType;

        /// <summary>
        /// Initializes a new instance of the <see cref="DashProfile"/> class.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="profileType">Type of the profile.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DashProfile(Uri uri, DashProfileType profileType)
        {
            this.Uri = uri;
            this.ProfileType = profileType;
        }

        /// <summary>
        /// The setters are internal, so code outside this assembly can only read the pair once it
        /// has been constructed.
        /// </summary>
        public Uri Uri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _uri; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { _uri = value; }
        }

        public DashProfileType ProfileType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _profileType; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { _profileType = value; }
        }
    }

    public static class DashProfiles
    {
        public static List<DashProfile> Profiles;

        /// <summary>
        /// Compares each Uri's string form to the argument with ordinary string equality, so the
        /// match is case-sensitive and must agree character for character; an unknown URN returns
        /// null rather than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DashProfile Find(string uri)
        {
            foreach (var p in Profiles)
                if (p.Uri.ToString() == uri)
                    return p;

            return null;
        }

        /// <summary>
        /// Each DashProfileType occurs once in the built-in table, so this returns that single
        /// entry; if more entries are added to the public list, the earliest matching one wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DashProfile Find(DashProfileType pType)
        {
            foreach (var p in Profiles)
                if (p.ProfileType == pType)
                    return p;

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DashProfiles()
        {
            DashProfiles.Profiles = new List<DashProfile>
            {
                new DashProfile(new Uri("urn:mpeg:dash:profile:full:2011"), DashProfileType.Full),
                new DashProfile(new Uri("urn:mpeg:dash:profile:isoff-on-demand:2011"), DashProfileType.IsoOnDemand),
                new DashProfile(new Uri("urn:mpeg:dash:profile:isoff-live:2011"), DashProfileType.IsoLive),
                new DashProfile(new Uri("urn:mpeg:dash:profile:isoff-main:2011"), DashProfileType.IsoMain),
                new DashProfile(new Uri("urn:mpeg:dash:profile:mp2t-main:2011"), DashProfileType.TsMain),
                new DashProfile(new Uri("urn:mpeg:dash:profile:mp2t-simple:2011"), DashProfileType.TsSimple)
            };
        }
    }
}
