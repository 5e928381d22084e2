/*
 * Element box for a long timestamp that is either passed at construction or read from the stream
 * as a size-prefixed variable-length number.
 */
namespace Codec
{
    internal sealed class TimestampReader : ElementBox
    {
        public long Timestamp;
        public TimestampReader(ActivatorEntry entry)
        {
            Element = entry;
        }

        public TimestampReader(ActivatorEntry entry, long timestamp)
        {
            Element = entry;
            Timestamp = timestamp;
        }

        public override ParseResult Parse(BitStreamReader reader)
        {
            ReadSize(reader);
            // Parsing replaces any timestamp passed to the constructor.
            Timestamp = reader.ReadVariableBits(Size);
            return ParseResult.Success;
        }
    }
}
