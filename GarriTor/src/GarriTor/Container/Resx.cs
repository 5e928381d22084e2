namespace GarriTor.Container
{
    /// <summary>
    /// The WAV reader's and writer's resource strings: the RIFF chunk identifiers and their
    /// messages.
    /// </summary>
    internal static class Resx
    {
        internal const string RIFF = "RIFF";
        internal const string WAVE = "WAVE";
        internal const string fmt = "fmt ";
        internal const string data = "data";
        internal const string FileNameCantBeNull = "The file name can't be null.";
        internal const string LengthOfFourCCStringNotEqual4 = "The length of a FourCC string must be 4.";
        internal const string OnlyOnlyTrackIsSupported = "Only one track is supported.";
        internal const string OnlyPcmIsSupported = "Only PCM is supported.";
        internal const string XWriterHasNoTracksYet = "The writer has no tracks yet.";
    }
}
