/*
 * Pairs a ClockInfo target with EncoderSettings; both start null.
 */
namespace Support
{
    internal sealed class StreamBinding
    {
        public ClockInfo Target;
        public EncoderSettings Config;
    }
}
