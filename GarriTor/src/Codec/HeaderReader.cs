/*
 * Element box that reads its size and then a variable-length number of that size, stored in Value
 * as a ValueKind.
 */
namespace Codec
{
    internal sealed class HeaderReader : ElementBox
    {
        /// <summary>
        /// Groups a read offset with its buffer source.
        /// </summary>
        internal sealed class ReaderState
        {
            internal int Offset;

            internal BufferSource Source;

            internal ReaderState()
            {
            }
        }

        public ValueKind Value;
        public HeaderReader(ActivatorEntry entry)
        {
            Element = entry;
        }

        public override ParseResult Parse(BitStreamReader reader)
        {
            ReadSize(reader);
            // Size from the ReadSize call above sets how much ReadVariableBits consumes.
            this.Value = (ValueKind)reader.ReadVariableBits(Size);
            return ParseResult.Success;
        }
    }
}
