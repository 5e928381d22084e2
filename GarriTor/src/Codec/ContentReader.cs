/*
 * Holds four public uint fields, Flags, Timestamp, Duration and Channels, with no behavior.
 */
namespace Codec
{
    internal sealed class ContentReader
    {
        public uint Flags;
        public uint Timestamp;
        public uint Duration;
        public uint Channels;
    }
}
