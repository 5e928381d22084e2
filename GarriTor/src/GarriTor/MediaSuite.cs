using System;

namespace GarriTor
{
    /// <summary>
    /// Version of the GarriTor library, as stamped on its assembly.
    /// </summary>
    public sealed class MediaSuite
    {
        private static readonly Version version = typeof(MediaSuite).Assembly.GetName().Version;

        public static string Version => version.ToString();
        public static int MajorVersion => version.Major;
        public static int MinorVersion => version.Minor;
    }
}
