/*
 * Holds a fixed table of MPEG-DASH profiles, each pairing a profile URN with a DashProfileType,
 * filled once by the static constructor and searched linearly by either key. Both lookups return
 * the first match in list order, or null when none matches.
 */
using System;
using System.Collections.Generic;

namespace GarriTor.Dash
{
    public static class DashProfiles
    {
        /// <summary>
        /// Public and mutable, so changes made elsewhere affect what both Find overloads see.
        /// </summary>
        public static List<DashProfile> Profiles;

        static DashProfiles()
        {
            Profiles = new List<DashProfile>();

            Profiles.Add(
                new DashProfile(
                    new Uri("urn:mpeg:dash:profile:full:2011"),
                        DashProfileType.Full)
                );

            Profiles.Add(
                new DashProfile(
                    new Uri("urn:mpeg:dash:profile:isoff-ondemand:2011"),
                        DashProfileType.IsoOnDemand)
                );

            Profiles.Add(
                new DashProfile(
                    new Uri("urn:mpeg:dash:profile:isoff-live:2011"),
                        DashProfileType.IsoLive)
                );

            Profiles.Add(
                new DashProfile(
                    new Uri("urn:mpeg:dash:profile:isoff-main:2011"),
                        DashProfileType.IsoMain)
                );

            Profiles.Add(
                new DashProfile(
                    new Uri("urn:mpeg:dash:profile:mp2t-main:2011"),
                        DashProfileType.TsMain)
                );

            Profiles.Add(
                new DashProfile(
                    new Uri("urn:mpeg:dash:profile:mp2t-simple:2011"),
                        DashProfileType.TsSimple)
                );
            
        }

        /// <summary>
        /// Compares with case-sensitive string equality against Uri.AbsoluteUri, so the argument
        /// must match that text exactly; a null argument matches nothing.
        /// </summary>
        public static DashProfile Find(string uri)
        {
            foreach (var item in Profiles)
            {
                if ((item as DashProfile).Uri.AbsoluteUri == uri)
                {
                    return item as DashProfile;
                }
            }

            return default(DashProfile);
        }

        /// <summary>
        /// Each type is added once above, so this returns that single entry unless the list has
        /// been changed.
        /// </summary>
        public static DashProfile Find(DashProfileType pType)
        {
            foreach (var item in Profiles)
            {
                if ((item as DashProfile).ProfileType == pType)
                {
                    return (DashProfile) item;
                }
            }

            return default(DashProfile);
        }
    }
}
